// Stand-in of Android.OS.Looper: the UI thread of the device, a thread that runs posted actions in
// order, with a virtual clock that the device advances for delayed actions.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
	/// <summary>
	/// A message loop on its own thread. The main looper is the device's UI thread; delayed actions
	/// fall due on a virtual clock (<see cref="Now"/>) that only <see cref="AdvanceClock"/> moves.
	/// </summary>
	public sealed class Looper : Java.Lang.Object
	{
		private class Item
		{
			public long Due;
			public long Seq;
			public Action Action;
		}

		private static Looper main;
		private readonly object gate = new object();
		private readonly List<Item> queue = new List<Item>();
		private readonly Thread thread;
		private long seq;
		private long now;
		private bool running;
		private bool busy;
		private DateTime lastActivity = DateTime.UtcNow;

		/// <summary>Exceptions thrown by actions on this looper (the app's crashes), oldest first.</summary>
		public readonly List<Exception> Crashes = new List<Exception>();

		private Looper()
		{
			running = true;
			thread = new Thread(Loop) { IsBackground = true, Name = "main" };
			thread.Start();
		}

		/// <summary>The UI thread's looper.</summary>
		public static Looper MainLooper
		{
			get
			{
				if (main == null)
				{
					main = new Looper();
				}
				return main;
			}
		}

		/// <summary>The looper of the calling thread, or null on a worker thread.</summary>
		public static Looper MyLooper()
		{
			return main != null && Thread.CurrentThread == main.thread ? main : null;
		}

		/// <summary>True when called on this looper's thread.</summary>
		public bool IsCurrentThread
		{
			get { return Thread.CurrentThread == thread; }
		}

		/// <summary>The virtual clock in milliseconds.</summary>
		public long Now
		{
			get { lock (gate) { return now; } }
		}

		/// <summary>Stops the main looper and forgets it, so that the next use makes a new one.</summary>
		public static void ResetMain()
		{
			var old = main;
			main = null;
			if (old != null)
			{
				lock (old.gate)
				{
					old.running = false;
					old.queue.Clear();
					Monitor.PulseAll(old.gate);
				}
			}
		}

		internal void Enqueue(Action action, long delayMillis)
		{
			lock (gate)
			{
				queue.Add(new Item { Due = now + Math.Max(0, delayMillis), Seq = seq++, Action = action });
				lastActivity = DateTime.UtcNow;
				Monitor.PulseAll(gate);
			}
		}

		/// <summary>Runs the action on this looper and waits for it; runs it at once on the looper itself.</summary>
		public void RunAndWait(Action action)
		{
			if (IsCurrentThread)
			{
				action();
				return;
			}
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Enqueue(() =>
				{
					try
					{
						action();
					}
					catch (Exception e)
					{
						error = e;
					}
					finally
					{
						done.Set();
					}
				}, 0);
				done.Wait();
			}
			if (error != null)
			{
				throw new AggregateException(error);
			}
		}

		/// <summary>
		/// Waits until no action is due or running and nothing was posted for quietMillis of real time
		/// (at most maxMillis).
		/// </summary>
		public void Settle(int quietMillis = 120, int maxMillis = 15000)
		{
			var end = DateTime.UtcNow.AddMilliseconds(maxMillis);
			while (DateTime.UtcNow < end)
			{
				lock (gate)
				{
					bool due = queue.Exists(i => i.Due <= now);
					if (!due && !busy && (DateTime.UtcNow - lastActivity).TotalMilliseconds >= quietMillis)
					{
						return;
					}
				}
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Moves the virtual clock forward by millis, letting each delayed action that falls due run
		/// (and the work it starts settle) at its own time.
		/// </summary>
		public void AdvanceClock(long millis)
		{
			long target;
			lock (gate)
			{
				target = now + millis;
			}
			while (true)
			{
				Settle();
				lock (gate)
				{
					long next = long.MaxValue;
					foreach (var i in queue)
					{
						if (i.Due < next)
						{
							next = i.Due;
						}
					}
					if (next > target)
					{
						now = target;
						lastActivity = DateTime.UtcNow;
						Monitor.PulseAll(gate);
						break;
					}
					now = Math.Max(now, next);
					lastActivity = DateTime.UtcNow;
					Monitor.PulseAll(gate);
				}
			}
			Settle();
		}

		/// <summary>Blocks the calling worker thread until the virtual clock reaches now + millis.</summary>
		public void SleepVirtual(long millis)
		{
			lock (gate)
			{
				long until = now + millis;
				while (running && now < until)
				{
					Monitor.Wait(gate, 50);
				}
			}
		}

		private void Loop()
		{
			SynchronizationContext.SetSynchronizationContext(Android.App.LooperSynchronizationContext.Instance);
			while (true)
			{
				Item next = null;
				lock (gate)
				{
					while (running)
					{
						next = null;
						foreach (var i in queue)
						{
							if (i.Due <= now && (next == null || i.Due < next.Due || (i.Due == next.Due && i.Seq < next.Seq)))
							{
								next = i;
							}
						}
						if (next != null)
						{
							queue.Remove(next);
							busy = true;
							break;
						}
						Monitor.Wait(gate, 50);
					}
					if (!running)
					{
						return;
					}
				}
				try
				{
					next.Action();
				}
				catch (Exception e)
				{
					lock (gate)
					{
						Crashes.Add(e);
					}
					Console.Error.WriteLine("Crash on the UI thread: " + e);
				}
				finally
				{
					lock (gate)
					{
						busy = false;
						lastActivity = DateTime.UtcNow;
					}
				}
			}
		}
	}
}
