using System;
using Android.Views;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Told which row of a list was tapped: the row's view and its position.
    /// </summary>
    public interface IClickListener
    {
        void OnClick(View v, int position);
    }

    /// <summary>
    /// A row tap listener that runs the given action.
    /// </summary>
    public class ClickListener : IClickListener
    {
        private readonly Action<View, int> action;

        public ClickListener(Action<View, int> action)
        {
            this.action = action;
        }

        public void OnClick(View v, int position)
        {
            action(v, position);
        }
    }
}
