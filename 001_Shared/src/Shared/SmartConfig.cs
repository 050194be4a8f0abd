/*
 * Holds everything a popup needs, derived from a SmartException: its level, localized title and
 * description, button texts and one callback. The three constructors match an alert (dismiss
 * action), a prompt (result action with localized OK and Cancel) and a confirm (the caller's
 * button texts and a bool action). The Custom*Config classes attach this data to the
 * Acr.UserDialogs configs.
 */
using System;

using Acr.UserDialogs;

namespace Shared
{
	public class SmartConfig
	{
		public ExceptionLevel Type;
		public string Title;
		public string Description;
		public string OkText;
		public string CancelText;

		public Action<bool> OKAction;
		public Action Dismiss;
		public Action<PromptResult> ResultAction;

		public SmartConfig(SmartException exception, Action dismiss)
		{
			this.Type = exception.level;
			SetTitleAndDescription(exception.code);
			this.Dismiss = dismiss;
		}

        public SmartConfig(SmartException exception, Action<PromptResult> resultAction)
        {
            this.Type = exception.level;
            SetTitleAndDescription(exception.code);
            this.ResultAction = resultAction;
            OkText = LanguageUtils.LocalizedString("okBtn");
            CancelText = LanguageUtils.LocalizedString("cancel");
        }

		public SmartConfig(SmartException exception, string okText, string cancelText, Action<bool> okAction)
		{
			this.Type = exception.level;
			SetTitleAndDescription(exception.code);
			this.OkText = okText;
			this.CancelText = cancelText;
			this.OKAction = okAction;
		}

		/// <summary>
		/// Builds the keys from the code, so 40002 gives "Title_40002". A description equal to its
		/// key is treated as absent and blanked, while the title is kept as returned.
		/// </summary>
		void SetTitleAndDescription(int code){
			string titleKey = "Title_" + code;
			string descriptionKey = "Description_" + code;
			Title = LanguageUtils.LocalizedString(titleKey);
			Description = LanguageUtils.LocalizedString(descriptionKey);
			if (Description.Equals (descriptionKey)) {
				Description = "";
			}
		}
	}

	public class CustomAlertConfig : AlertConfig
	{
		public SmartConfig Config;	
	}

	public class CustomConfirmConfig : ConfirmConfig
	{
		public SmartConfig Config;	
	}

	public class CustomPromptConfig : PromptConfig
	{
		public SmartConfig Config;	
	}
}
