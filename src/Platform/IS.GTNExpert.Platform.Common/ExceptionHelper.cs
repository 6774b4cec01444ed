using System;

namespace IS.GTNExpert.Platform.Common
{
    public static class ExceptionHelper
    {
        /// <summary>
        /// The message of the exception and of each inner exception, outermost first, one per line.
        /// </summary>
        public static string GetFullMessage(this Exception ex)
        {
            var result = ex.Message;
            for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
            {
                result += Environment.NewLine + inner.Message;
            }
            return result;
        }
    }
}
