/*
 * Carries a named payment amount together with a WebLink string.
 */
using System;

namespace QuareTix.CPR_WebService
{
    public class Payment
    {
        public String Name;
        public Single Sum;
        public String WebLink;
    }
}
