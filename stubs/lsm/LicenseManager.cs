// Stand-in for the outside licence library lsm, which can't be had here. It always refuses:
// IsRegistered is false, so the Pro options stay disabled.
namespace lsm
{
    public class LicenseManager
    {
        public bool IsRegistered
        {
            get
            {
                return false;
            }
        }
    }
}
