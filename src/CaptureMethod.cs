/// <summary>
/// How Scene4.GetScreenshot takes its picture. Only the synchronous app capture is offered.
/// </summary>
public enum CaptureMethod
{
    AppCapture_Synch
}
