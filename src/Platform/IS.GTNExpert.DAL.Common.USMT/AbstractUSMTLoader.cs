using System;

namespace IS.GTNExpert.DAL.Common.USMT
{
    public abstract class AbstractUSMTLoader
    {
        /// <summary>
        /// Progress report of a loader run: a log line, a caption for the progress label and the
        /// date from which the next exchange continues.
        /// </summary>
        public class USMTLoaderState
        {
            public string log;
            public string caption;
            public DateTime? NextExchangeDate;
        }
    }
}
