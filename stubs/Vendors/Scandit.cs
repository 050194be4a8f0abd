// Stand-in of the Scandit barcode picker (a camera): a view on the screen that keeps its settings
// and scanning state; the device's scan command reaches its listeners (DeviceInput's barcode hook).
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Scandit.Interfaces;

namespace Scandit.Interfaces
{
	/// <summary>Told about what the picker reads.</summary>
	public interface IScanditSDKListener
	{
		void DidScanBarcode(string barcode, string symbology);
		void DidCancel();
		void DidManualSearch(string text);
	}
}

namespace Scandit.Events
{
	/// <summary>The SDK's events namespace, which the app imports; it holds nothing the app uses.</summary>
	internal static class Namespace
	{
	}
}

namespace Scandit
{
	/// <summary>The picker's overlay: its listeners.</summary>
	public class ScanditSDKOverlay : Java.Lang.Object
	{
		internal readonly List<IScanditSDKListener> Listeners = new List<IScanditSDKListener>();

		public void AddListener(IScanditSDKListener listener)
		{
			Listeners.Add(listener);
		}

		public void SetTorchEnabled(bool enabled)
		{
		}

		public void DrawViewfinder(bool draw)
		{
		}
	}

	/// <summary>
	/// The camera view. While it scans it is registered with the device, and a barcode that the
	/// device's camera sees goes to its listeners when it is on the top screen, shown and not paused.
	/// </summary>
	public class ScanditSDKBarcodePicker : RelativeLayout, IBarcodeReceiver
	{
		/// <summary>The symbologies switched on or off by name (qr, ean13, code128, …).</summary>
		public readonly Dictionary<string, bool> Symbologies = new Dictionary<string, bool>();

		public ScanditSDKBarcodePicker(Context context, string appKey, int camera) : base(context)
		{
			OverlayView = new ScanditSDKOverlay();
		}

		public ScanditSDKOverlay OverlayView { get; private set; }

		public bool IsScanning { get; private set; }

		public bool IsPaused { get; private set; }

		public void SetQrEnabled(bool enabled) { Symbologies["qr"] = enabled; }
		public void SetGS1DataBarEnabled(bool enabled) { Symbologies["gs1-databar"] = enabled; }
		public void SetGS1DataBarLimitedEnabled(bool enabled) { Symbologies["gs1-databar-limited"] = enabled; }
		public void SetGS1DataBarExpandedEnabled(bool enabled) { Symbologies["gs1-databar-expanded"] = enabled; }
		public void SetDataMatrixEnabled(bool enabled) { Symbologies["data-matrix"] = enabled; }
		public void SetPdf417Enabled(bool enabled) { Symbologies["pdf417"] = enabled; }
		public void SetInverseRecognitionEnabled(bool enabled) { Symbologies["inverse"] = enabled; }
		public void SetEan8Enabled(bool enabled) { Symbologies["ean8"] = enabled; }
		public void SetEan13AndUpc12Enabled(bool enabled) { Symbologies["ean13"] = enabled; }
		public void SetCode128Enabled(bool enabled) { Symbologies["code128"] = enabled; }

		public void StartScanning()
		{
			IsScanning = true;
			IsPaused = false;
			DeviceInput.RegisterBarcodeReceiver(this);
		}

		public void PauseScanning()
		{
			IsPaused = true;
		}

		public void ResumeScanning()
		{
			IsPaused = false;
		}

		public void StopScanning()
		{
			IsScanning = false;
			IsPaused = false;
			DeviceInput.UnregisterBarcodeReceiver(this);
		}

		/// <summary>The device's camera saw a barcode: on the UI thread, it goes to every listener if this picker reads now.</summary>
		public bool OnBarcode(string barcode)
		{
			bool read = false;
			Looper.MainLooper.RunAndWait(() =>
			{
				var top = TaskStack.Top;
				read = IsScanning && !IsPaused && IsShown && top != null && RootView == top.Window.DecorView;
				if (read)
				{
					foreach (var l in OverlayView.Listeners.ToArray())
					{
						l.DidScanBarcode(barcode, SymbologyOf(barcode));
					}
				}
			});
			return read;
		}

		private string SymbologyOf(string barcode)
		{
			bool digits = barcode.Length > 0 && barcode.TrimStart('0', '1', '2', '3', '4', '5', '6', '7', '8', '9').Length == 0;
			if (digits && (barcode.Length == 8 || barcode.Length == 12 || barcode.Length == 13))
			{
				return barcode.Length == 8 ? "EAN8" : barcode.Length == 12 ? "UPCA" : "EAN13";
			}
			bool qr;
			return Symbologies.TryGetValue("qr", out qr) && qr ? "QR" : "CODE128";
		}
	}

	/// <summary>The picker that adjusts itself to the screen.</summary>
	public class ScanditSDKAutoAdjustingBarcodePicker : ScanditSDKBarcodePicker
	{
		public ScanditSDKAutoAdjustingBarcodePicker(Context context, string appKey, int camera) : base(context, appKey, camera)
		{
		}
	}
}

namespace ScanditBarcodePicker.Android
{
	/// <summary>The licence key given to pickers; a new process starts without one.</summary>
	public static class ScanditLicense
	{
		public static string AppKey { get; set; }

		static ScanditLicense()
		{
			global::Android.OS.DeviceProcess.OnStart(() => AppKey = null);
		}
	}
}
