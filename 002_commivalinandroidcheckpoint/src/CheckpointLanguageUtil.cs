using Java.Util;
using Android.Content;
using Android.Content.Res;
using com.mivalin.android.core;

namespace com.mivalin.android.checkpoint
{
	/// <summary>
	/// Extension of LanguageUtil for the Checkpoint Application.
	/// </summary>
	public class CheckpointLanguageUtil : LanguageUtil
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="com.mivalin.android.checkpoint.CheckpointLanguageUtil"/> class.
		/// </summary>
		/// <param name="context">Context.</param>
		public CheckpointLanguageUtil (Context context) : base (context)
		{
			
		}
	}
}
