/*
 * Wave popups as exceptions. The abstract base adds the 2000x codes, and each subclass constructor
 * sets the level and the code. OperatorBoxViewModel shows the reboot-success class after the
 * reboot and scale-reboot commands, and the scale-reset class after a reset, both at Info level.
 */
using System;

namespace Shared
{
	[Serializable]
	public abstract class WaveSmartException : SmartException
	{
		protected WaveSmartException ()
		{
		}

        /// <summary>
        /// Each of these codes needs matching "Title_" and "Description_" localized strings for its
        /// popup text.
        /// </summary>
        protected static readonly int WaveHasNoScaleExceptionCode           = 20001;
        protected static readonly int WaveRebootedSuccessExceptionCode      = 20002;
        protected static readonly int WaveScaleResetSuccessSExceptionCode   = 20003;
	}

	[Serializable]
	public class WaveNoScaleSmartException : WaveSmartException
	{
		public WaveNoScaleSmartException ()
		{
			level = ExceptionLevel.Error;
			code = WaveHasNoScaleExceptionCode ;
		}
	}

    [Serializable]
    public class WaveRebootSuccessSmartException : WaveSmartException
    {
        public WaveRebootSuccessSmartException()
        {
            level = ExceptionLevel.Info;
            code = WaveRebootedSuccessExceptionCode;
        }
    }

    [Serializable]
    public class WaveScaleResetSuccessSmartException : WaveSmartException
    {
        public WaveScaleResetSuccessSmartException()
        {
            level = ExceptionLevel.Info;
            code = WaveScaleResetSuccessSExceptionCode;
        }
    }
}
