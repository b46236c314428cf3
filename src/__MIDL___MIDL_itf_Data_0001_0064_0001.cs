/*
 * Lists menu item kinds numbered implicitly from 0, so mitSeparator is 4.
 */
namespace SyreTec
{
    public enum __MIDL___MIDL_itf_Data_0001_0064_0001
    {
        mitButton,
        mitToggle,
        mitMenu,
        mitStateMenu,
        mitSeparator
    }
}
