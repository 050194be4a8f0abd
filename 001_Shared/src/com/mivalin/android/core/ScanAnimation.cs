/*
 * Draws a view that sweeps a one-pixel line up and down between a top and bottom inset, inside a
 * border whose stroke width equals those insets. OnSizeChanged sets the travel limits. Each OnDraw
 * may step the line and then requests another draw, so the line keeps moving for as long as the
 * view is drawn.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using System.Timers;
using Android.Util;

namespace com.mivalin.android.core
{
    public class ScanAnimation : View
    {
        private const int DELAY = 100;
        private const int INITIAL_POS = 25;
        private int pos;
        private long lastTick;
        private Paint linePaint;
        private int left;
        private int right;
        private int maxPos;
        private int fwdCount;
        private const int fwdJump = 5;
        private int viewHeight;
        private int viewWidth;
        private Android.Graphics.Drawables.GradientDrawable border;
        private object drawLock = new object();
        private bool fwd = true;

        public ScanAnimation(Context context) : base(context)
        {
            lastTick = 0;
            linePaint = new Paint();
            linePaint.Color = Color.ParseColor("#C5CAE9");
            linePaint.SetStyle(Paint.Style.Stroke);
            linePaint.StrokeWidth = 3f;

            border = new Android.Graphics.Drawables.GradientDrawable();
            SetBackgroundStrokeToNormal();
            Background = border;
        }

        public void SetBackgroundStrokeToOffline()
        {
            border.SetStroke(INITIAL_POS, Color.Argb(140, 239, 71, 61));
        }

        public void SetBackgroundStrokeToNormal()
        {
            border.SetStroke(INITIAL_POS, Color.Argb(75, 0, 0, 0));
        }

        /// <summary>
        /// Restarts the sweep at the top inset and derives its limits: for a 600×400 view the line
        /// spans x 20 to 580 and travels between y 25 and 375.
        /// </summary>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            viewHeight = h;
            viewWidth = w;
            pos = INITIAL_POS;
            maxPos = viewHeight - pos;
            left = w / 30;
            right = w - left;
        }

        protected override void OnDraw(Canvas canvas)
        {
            lock (drawLock)
            {
                // Ticks are 100 ns, so dividing by 1000 gives units of 0.1 ms, and the line moves
                // 5 px at most once every 10 ms however often frames arrive. If the range is not a
                // multiple of 5, the last step overshoots maxPos before the direction flips.
                if ((DateTime.Now.Ticks - lastTick) / 1000 >= DELAY)
                {
                    if (fwd && pos < maxPos)
                    {
                        pos += fwdJump;
                        fwdCount++;
                        if (pos >= maxPos)
                        {
                            fwd = false;
                        }
                    }
                    else
                    {
                        pos += -fwdJump;
                        fwdCount += -1;
                        if (pos <= INITIAL_POS)
                        {
                            fwd = true;
                        }
                    }

                    lastTick = DateTime.Now.Ticks;
                }

                canvas.DrawRect(left, pos, right, pos + 1, linePaint);
                PostInvalidate();
            }
        }
    }
}
