// Stand-in for the DoodleAds SDK's FullScreenAdsConditions: the pause-ad conditions are never met.
namespace DoodleAds
{
    public class FullScreenAdsConditions
    {
        public FullScreenAdsConditions()
        {
        }

        public bool PauseConditionsMet()
        {
            return false;
        }

        public void PauseDisplayed()
        {
        }
    }
}
