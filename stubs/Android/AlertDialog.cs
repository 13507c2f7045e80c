// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System;
using System.Text;
using Android.Content;

namespace Android.App
{
    /// <summary>
    /// Clicking an item or a button runs its handler and dismisses the dialog, as on a device.
    /// </summary>
    public class AlertDialog : Dialog
    {
        public class Builder
        {
            private readonly AlertDialog dialog = new AlertDialog();

            /// <summary>
            /// The context is ignored here, while Android's builder uses it for the dialog's theme.
            /// </summary>
            public Builder(Context context)
            {
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Items = items;
                dialog.itemHandler = handler;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.PositiveButton = text;
                dialog.positiveHandler = handler;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.NegativeButton = text;
                dialog.negativeHandler = handler;
                return this;
            }

            /// <summary>
            /// Every Create returns the one dialog this builder has filled, while Android's builder
            /// makes a new dialog on each call.
            /// </summary>
            public AlertDialog Create()
            {
                return dialog;
            }
        }

        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;

        private EventHandler<DialogClickEventArgs> itemHandler;
        private EventHandler<DialogClickEventArgs> positiveHandler;
        private EventHandler<DialogClickEventArgs> negativeHandler;

        public string Title { get; private set; }
        public string Message { get; private set; }
        public string[] Items { get; private set; }
        public string PositiveButton { get; private set; }
        public string NegativeButton { get; private set; }

        public void ClickItem(int which)
        {
            Click(itemHandler, which);
        }

        public void ClickPositive()
        {
            Click(positiveHandler, ButtonPositive);
        }

        public void ClickNegative()
        {
            Click(negativeHandler, ButtonNegative);
        }

        private void Click(EventHandler<DialogClickEventArgs> handler, int which)
        {
            handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public override void Render(StringBuilder screen)
        {
            screen.AppendLine($"[dialog] {Title}").AppendLine($"  {Message}");
            for (int i = 0; i < (Items?.Length ?? 0); i++)
            {
                screen.AppendLine($"  {i}: {Items[i]}");
            }
            screen.AppendLine($"  [{NegativeButton}] [{PositiveButton}]");
        }
    }
}
