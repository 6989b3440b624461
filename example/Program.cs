// The start: does the device's part and launches the app's launcher activity, as Android would. It then runs the
// main thread until Ctrl+C, so that due reminders fire.
using System.Threading;

var stop = new CancellationTokenSource();
System.Console.CancelKeyPress += (sender, e) =>
{
    e.Cancel = true;
    stop.Cancel();
};
Phone.Launch("EpilespyHelpApplication.Droid");
Phone.Run(stop.Token);
