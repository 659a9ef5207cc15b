/// <summary>
/// How Scene4.GetScreenshot takes its picture. Only the app's own capture is offered.
/// </summary>
public enum CaptureMethod
{
    AppCapture_Synch
}
