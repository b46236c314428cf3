/*
 * Lists five menu item kinds as explicit integer codes, zero through four.
 */
namespace SyreTec
{
    
    public enum __MIDL___MIDL_itf_Data_0268_0001
    {
        mitButton = 0,
        mitToggle = 1,
        mitMenu = 2,
        mitStateMenu = 3,
        mitSeparator = 4,
    }
}
