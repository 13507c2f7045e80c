// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System.Text;
using Android.Content;

namespace Android.App
{
    public class ProgressDialog : Dialog
    {
        public string Message { get; private set; }

        public static ProgressDialog Show(Context context, string title, string message)
        {
            ProgressDialog dialog = new ProgressDialog { Message = message };
            dialog.Show();
            return dialog;
        }

        public override void Render(StringBuilder screen)
        {
            screen.AppendLine($"[progress] {Message}");
        }
    }
}
