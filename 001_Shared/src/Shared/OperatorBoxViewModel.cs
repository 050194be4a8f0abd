/*
 * Drives the operator screen for one box. Init stores the box id and fires weight and image
 * requests without waiting. Each response callback decodes the bytes and assigns a bound property
 * whose setter raises change notification. The other public methods send box commands (reboot,
 * reset) through the same GeneralAsyncLoad path and answer with a success popup. Because the loads
 * are async void, callers return before any data arrives, so the UI sees new values only through
 * property change events. The three resolver classes at the end build item image URLs in different
 * ways.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

using Newtonsoft.Json;
using Acr.UserDialogs;

namespace Shared
{
    public class OperatorBoxViewModel : MenuViewModel
    {
        private string _boxId;
        private SmartBox _box = new SmartBox();
        private double _liveWeight;
        private byte[] _liveImage;
        private string _description;

        /// <summary>
        /// Must run first, since every request in this class sends _boxId as its payload.
        /// </summary>
        public void Init(string boxId)
		{
            _boxId = boxId;
            getLiveWeightInternal();
            getLiveImageInternal();
		}
        /// <summary>
        /// Because this is async void, the caller can't await completion or catch its exceptions;
        /// the result arrives only through ProcessGetWeightResponse.
        /// </summary>
        async void getLiveWeightInternal()
        {
            await GeneralAsyncLoad(Configuration.getWeightFromBoxFullURL(), _boxId, ProcessGetWeightResponse, false);
        }
        async void getLiveImageInternal()
        {
            await GeneralAsyncLoad(Configuration.getImageFromBoxFullURL(), _boxId, ProcessGetImageResponse, false);
        }
        /// <summary>
        /// Fetches weight and image in one request; ProcessGetWaverResponse fills both properties.
        /// </summary>
        public async void GetWaveData()
        {
            await GeneralAsyncLoad(Configuration.getWaverData(), _boxId, ProcessGetWaverResponse, false);
        }
        public SmartBox Box
        {
            get
            {
                return _box;
            }
            set
            {
                _box = value;
                RaisePropertyChanged(() => Box);
            }
        }
        public double LiveWeight
        {
            get
            {
                return _liveWeight;
            }
            set
            {
                _liveWeight = value;
				RaisePropertyChanged(() => LiveWeight);				
            }
        }
        public byte[] LiveImage
        {
            get
            {
                return _liveImage;
            }
            set
            {
                _liveImage = value;
                RaisePropertyChanged(() => LiveImage);
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }
        public string BoxId
        {
            get
            {
                return _boxId;
            }
            set
            {
                _boxId = value;
                RaisePropertyChanged(() => BoxId);
            }
        }
        /// <summary>
        /// Assigns the field instead of Box, then raises every property at once on the main thread.
        /// </summary>
        async void ProcessGetBoxResponse(HttpResponseMessage response, bool silent)
        {
            var content = await response.Content.ReadAsStringAsync();
            SmartBox box = JsonConvert.DeserializeObject<SmartBox>(content);
            InvokeOnMainThread(delegate
            {
                _box = box;
                this.RaiseAllPropertiesChanged();
            });
        }
        /// <summary>
        /// Opens a fresh OperatorBoxViewModel. MvvmCross matches the "boxId" parameter to Init's
        /// argument by name, so the key must keep that spelling.
        /// </summary>
        public void Reload()
        {
            IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            MvxViewModelRequest request = MvxViewModelRequest<OperatorBoxViewModel>.GetDefaultRequest();
            request.ParameterValues = new Dictionary<string, string>();
            request.ParameterValues.Add("boxId", _boxId.ToString());
            dispatcher.ShowViewModel(request);
        }     

        /// <summary>
        /// The "en" culture fixes '.' as the decimal separator, so the body "12.5" gives 12.5
        /// whatever the device locale. A non-numeric body throws FormatException.
        /// </summary>
        private void ProcessGetWeightResponse(byte[] byteContent, bool silent)
        {
            string content = Encoding.UTF8.GetString(byteContent);
            CultureInfo provider = new CultureInfo("en");
            LiveWeight = Double.Parse(content, provider);
        }

        private void ProcessGetImageResponse(byte[] byteContent, bool silent)
        {
            LiveImage = byteContent;
        }

        /// <summary>
        /// Expects a JSON object with "weight" and "image" keys. A missing key throws
        /// KeyNotFoundException, and a non-string "image" fails the cast.
        /// </summary>
        private void ProcessGetWaverResponse(byte[] byteContent, bool silent)
        {
            string content = Encoding.UTF8.GetString(byteContent);
            Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(content);
            // Json.NET gives whole numbers as long and the image as its base64 text.
            LiveWeight = Convert.ToDouble(dictionary["weight"]);
            LiveImage = Convert.FromBase64String((string)dictionary["image"]);
        }

        /// <summary>
        /// Despite its name, this refreshes both weight and image.
        /// </summary>
        public void GetLiveWeight()
        {
            getLiveWeightInternal();
            getLiveImageInternal();
        }
        public async void RebootWaver()
        {
            await GeneralAsyncLoad(Configuration.getRebootWaveFullUrl(), _boxId, ProcessResetWaveResponse, false);
        }
        /// <summary>
        /// Returns the image held right now. The request it starts updates LiveImage later, so the
        /// result can be null before any image has arrived.
        /// </summary>
        public byte[] GetLiveImage()
        {
            getLiveImageInternal();
            return LiveImage;
        }
        /// <summary>
        /// ResetScale and RebootScale call the same reset URL; they differ only in the popup their
        /// handler shows.
        /// </summary>
        public async void ResetScale()
        {
            await GeneralAsyncLoad(Configuration.getResetBoxFullURL(), _boxId, ProcessResetScaleResponse, false);
        }
        /// <summary>
        /// The response body is ignored; reaching this handler is treated as success.
        /// </summary>
        private void ProcessResetWaveResponse(byte[] byteContent, bool silent){
            Mvx.Resolve<ISmartPopup>().PopupDisplayer(new WaveRebootSuccessSmartException(), this);
        }
        private void ProcessResetScaleResponse(byte[] byteContent, bool silent)
        {
            Mvx.Resolve<ISmartPopup>().PopupDisplayer(new WaveScaleResetSuccessSmartException(), this);
        }
        public async void RebootScale()
        {
            await GeneralAsyncLoad(Configuration.getResetBoxFullURL(), _boxId, ProcessRebootScaleResponse, false);
        }
        private void ProcessRebootScaleResponse(byte[] byteContent, bool silent)
        {
            Mvx.Resolve<ISmartPopup>().PopupDisplayer(new WaveRebootSuccessSmartException(), this);
        }
        public override void SubscribeMessenger()
        {
        }
    }

	/// <summary>
	/// Builds image URLs from a bucket prefix kept in localized strings. For example, barcode "123"
	/// becomes that prefix followed by "123.png".
	/// </summary>
	public class ImageUrlResolverByBarcodeGoogleStorage : IImageURLResolver
	{
		public string GetImageURL(Item item)
		{
			return GetImageUrlFromBarcode(item.barcode);
		}

		public string GetImageURL(ItemErrorDto item)
		{
			return this.getBucketUrl() + item.imageFullName;
		}

		public string GetImageUrlFromBarcode(string barcode)
		{
			return this.getBucketUrl() + barcode + ".png";
		}

		/// <summary>
		/// No separator is added between this value and the file name.
		/// </summary>
		private string getBucketUrl()
		{
			return LanguageUtils.LocalizedString("imagesBucketName");
		}
	}

	public class ImageUrlResolverByBarcode : IImageURLResolver
	{
		public string GetImageURL(Item item)
		{
			return Configuration.getFullImageUrl(item.image);
		}

		public string GetImageURL(ItemErrorDto item)
		{
			return Configuration.getImagesEndPoint(item.imageFullName);
		}

		/// <summary>
		/// This resolver does not support barcode lookup and returns an empty string.
		/// </summary>
		public string GetImageUrlFromBarcode(string barcode)
		{
			return "";
		}
	}

	public class ImageUrlResolverByID : IImageURLResolver
	{
		public string GetImageURL(Item item)
		{
			// The ".png" suffix is added after getFullImageUrl. For id 42, the result is
			// getFullImageUrl("/static/images/items/42") + ".png".
			string imagePath = "/static/images/items/" + item.id;
			return Configuration.getFullImageUrl(imagePath) + ".png";
		}

		public string GetImageURL(ItemErrorDto item)
		{
			return GetBucketUrl() + item.imageFullName;
		}

		public string GetImageUrlFromBarcode(string barcode)
		{
			return "";
		}

		private string GetBucketUrl()
		{
			// A result equal to the key itself is treated as no configured bucket, so the built-in
			// name is used. The returned Google Cloud Storage address ends in "/items/".
			string bucketName = LanguageUtils.LocalizedString("bucketName");

			if (bucketName == "bucketName") bucketName = "images_mivalin";
			return "https://storage.googleapis.com/" + bucketName + "/items/";
		}
	}
}
