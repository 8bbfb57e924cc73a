/*
 * Presenter contract holding an IFormReg view plus three parameterless actions.
 */
namespace QuareTix.TelriLor
{
    public interface IKSPresenter
    {
        IFormReg View { get; set; }
        void REG();
        void SHD();
        void BuyNow();
    }
}
