namespace SyreTec
{
    using System.Resources;
    using Microsoft.Win32;
    using System.Runtime.CompilerServices;
}
