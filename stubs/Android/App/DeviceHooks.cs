// Part of the device's stand-in (no Android type): the hooks by which the device hands input that
// has no Android API here (a barcode seen by the camera) to the stand-ins, and tells them that a
// new process starts.
using System;
using System.Collections.Generic;

namespace Android.App
{
	/// <summary>Something on screen that reads barcodes (the barcode picker's stand-in while it scans).</summary>
	public interface IBarcodeReceiver
	{
		/// <summary>Takes a barcode that the camera saw; false when it does not take it now.</summary>
		bool OnBarcode(string barcode);
	}

	/// <summary>The device's input that has no Android API here: barcodes seen by the camera.</summary>
	public static class DeviceInput
	{
		private static readonly List<IBarcodeReceiver> receivers = new List<IBarcodeReceiver>();

		/// <summary>A picker registers itself while it scans.</summary>
		public static void RegisterBarcodeReceiver(IBarcodeReceiver receiver)
		{
			lock (receivers)
			{
				receivers.Remove(receiver);
				receivers.Add(receiver);
			}
		}

		public static void UnregisterBarcodeReceiver(IBarcodeReceiver receiver)
		{
			lock (receivers)
			{
				receivers.Remove(receiver);
			}
		}

		/// <summary>Gives the barcode to the newest receiver that takes it; false when none did.</summary>
		public static bool DeliverBarcode(string barcode)
		{
			IBarcodeReceiver[] all;
			lock (receivers)
			{
				all = receivers.ToArray();
			}
			for (int i = all.Length - 1; i >= 0; i--)
			{
				if (all[i].OnBarcode(barcode))
				{
					return true;
				}
			}
			return false;
		}

		internal static void Reset()
		{
			lock (receivers)
			{
				receivers.Clear();
			}
		}
	}
}

namespace Android.OS
{
	/// <summary>
	/// The start of a new app process on the device: the stand-ins' static state is forgotten. A
	/// stand-in library with static state registers its reset with OnStart (e.g. from a module
	/// initializer).
	/// </summary>
	public static class DeviceProcess
	{
		private static readonly List<Action> resets = new List<Action>();

		public static void OnStart(Action reset)
		{
			lock (resets)
			{
				resets.Add(reset);
			}
		}

		/// <summary>Forgets the looper, task stack, receivers, preferences, resources, dialogs and input, then runs the registered resets.</summary>
		public static void Start()
		{
			Looper.ResetMain();
			Android.App.TaskStack.Reset();
			Android.Content.Context.ResetDevice();
			Android.Content.Res.Resources.Reset();
			Java.Util.Locale.Default = new Java.Util.Locale("en", "US");
			Android.App.DeviceInput.Reset();
			Android.Widget.Toast.Last = null;
			lock (Android.App.Dialog.Showing)
			{
				Android.App.Dialog.Showing.Clear();
			}
			lock (Android.Widget.PopupWindow.Showing)
			{
				Android.Widget.PopupWindow.Showing.Clear();
			}
			Action[] all;
			lock (resets)
			{
				all = resets.ToArray();
			}
			foreach (var r in all)
			{
				r();
			}
		}
	}
}
