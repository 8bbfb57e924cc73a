/*
 * Contract exposing a registration flag, a list of registration info lines and a registration
 * dialog.
 */
using System.Collections.Generic;

namespace QuareTix.Common
{
    public interface IKsModel
    {
        bool IsRegistered { get; }
        
        List<string> RegInfo();
        void ShowRegDialog();
    }
}
