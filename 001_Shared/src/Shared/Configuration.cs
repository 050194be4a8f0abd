namespace Shared
{
	/// <summary>
	/// The backend's URLs, built from the server address in the settings.
	/// </summary>
	public static class Configuration
	{
		private static string Server
		{
			get { return "http://" + AppManager.instance.settings.serverIP + "/smart/"; }
		}

		public static string getAppUserSignInFullURL(AppUser appUser) { return Server + "appUser/signIn/" + appUser.uuid; }
		public static string getSamplerSignInFullURL() { return Server + "sampler/signIn"; }
		public static string getAdminAuthFullURL(string userName) { return Server + "admin/auth/" + userName; }
		public static string getAddItemToOrderFullURL() { return Server + "order/addItem"; }
		public static string deleteLineFullURL() { return Server + "order/deleteLine"; }
		public static string getNewOrderFullURL() { return Server + "order/new"; }
		public static string getBasketCalculationFullURL() { return Server + "order/basketCalculation"; }
		public static string getPushOrderFullURL() { return Server + "order/push"; }
		public static string getAddCartFullURL() { return Server + "order/addCart"; }
		public static string getAddCustomerFullURL() { return Server + "order/addCustomer"; }
		public static string checkoutFullURL() { return Server + "order/checkout"; }
		public static string getReleaseOrderFullURL() { return Server + "order/release"; }
		public static string getActiveOrdersForStore() { return Server + "admin/activeOrders"; }
		public static string getHijackOrderFullURL(long adminId, long orderId) { return Server + "admin/" + adminId + "/hijack/" + orderId; }
		public static string getAllStoresFullURL() { return Server + "admin/stores"; }
		public static string getUnApprovedInterventionsFullURL() { return Server + "intervention/unapproved"; }
		public static string getUnapprovedInterventionResultsForOrder() { return Server + "intervention/unapprovedForOrder"; }
		public static string getApproveInterventionFullURL() { return Server + "intervention/approve"; }
		public static string getBoxListByStoreFullURL() { return Server + "box/list"; }
		public static string getNumberOfBoxesInStore() { return Server + "box/count"; }
		public static string getWeightFromBoxFullURL() { return Server + "box/weight"; }
		public static string getImageFromBoxFullURL() { return Server + "box/image"; }
		public static string getWaverData() { return Server + "box/data"; }
		public static string getRebootWaveFullUrl() { return Server + "box/reboot"; }
		public static string getResetBoxFullURL() { return Server + "box/reset"; }
		public static string getAddSampleFullURL() { return Server + "sample/add"; }
		public static string getAddSampleExistingItemFullURL(string itemId) { return Server + "sample/add/" + itemId; }
		public static string getDeleteLastItem() { return Server + "sample/deleteLast"; }
		public static string getDeleteLastExistingItem(string itemId) { return Server + "sample/deleteLast/" + itemId; }
		public static string getInvoiceImageFullURL(long orderId) { return Server + "invoice/" + orderId + "/image"; }
		public static string getMetroInvoiceImageForOrder(long orderId) { return Server + "invoice/" + orderId + "/metro"; }
		public static string getInvoiceDocumentFullURL(long orderId, bool metro) { return Server + "invoice/" + orderId + (metro ? "/metroDocument" : "/document"); }
		public static string getHistoricalOrdersFullURL(AppUser appUser) { return Server + "order/history/" + appUser.id; }
		public static string getFullImageUrl(string path) { return Server + "images/" + path; }
		public static string getImagesEndPoint(string imageFullName) { return Server + "images/" + imageFullName; }
	}
}
