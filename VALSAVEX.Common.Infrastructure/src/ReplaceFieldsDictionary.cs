/*
 * A named string-to-string dictionary adding nothing to its base.
 */
using System;
using System.Collections.Generic;

namespace VALSAVEX.Common.Infrastructure
{
    public class ReplaceFieldsDictionary : Dictionary<string, String>
    {
        /// <summary>
        /// Starts empty; keys compare case-sensitively by default.
        /// </summary>
        public ReplaceFieldsDictionary()
            : base()
        {

        }
    }



}
