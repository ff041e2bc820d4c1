// Stand-in for the CytarenSdk ad SDK: an interstitial shows nothing.
public class CytarenSdk
{
    private static CytarenSdk instance;

    public static CytarenSdk Instance
    {
        get
        {
            if (instance == null) instance = new CytarenSdk();
            return instance;
        }
    }

    public void ShowInterstitial()
    {
    }
}
