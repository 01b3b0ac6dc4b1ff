// Stand-in for the Xbox's Microsoft.Xna.Framework.GamerServices, which MonoGame lacks: only the
// members FluidGame calls. A message box is written to standard output and stays visible until
// GamerServicesComponent answers it with its first button on its next update. The trial check
// always answers trial; only a test's own call can switch it off.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

[assembly: InternalsVisibleTo("Security.Tests")]

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon
    {
        None,
        Error
    }

    public static class Guide
    {
        private static TaskCompletionSource<int?> messageBox;
        private static AsyncCallback messageBoxCallback;

        /// <summary>
        /// The Xbox's trial check. There is no purchase here: it stays true unless a test sets it.
        /// </summary>
        public static bool IsTrialMode { get; internal set; } = true;

        /// <summary>
        /// True while a message box waits for its answer.
        /// </summary>
        public static bool IsVisible
        {
            get { return messageBox != null; }
        }

        public static IAsyncResult BeginShowMessageBox(string title, string text, string[] buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            if (IsVisible)
                throw new InvalidOperationException("The Guide is already visible.");

            Console.WriteLine("[" + icon + "] " + title + ": " + text + " [" + string.Join("] [", buttons) + "]");
            messageBox = new TaskCompletionSource<int?>(state);
            messageBoxCallback = callback;
            return messageBox.Task;
        }

        /// <summary>
        /// Answers the open message box with its first button.
        /// </summary>
        internal static void AnswerMessageBox()
        {
            TaskCompletionSource<int?> answered = messageBox;
            AsyncCallback callback = messageBoxCallback;
            if (answered == null)
                return;

            messageBox = null;
            messageBoxCallback = null;
            answered.SetResult(0);
            if (callback != null)
                callback(answered.Task);
        }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            Guide.AnswerMessageBox();
            base.Update(gameTime);
        }
    }
}
