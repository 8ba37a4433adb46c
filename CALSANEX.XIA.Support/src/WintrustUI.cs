/*
 * Unsigned 32-bit constants naming user interface choices, numbered one through four.
 */
namespace CALSANEX.XIA.Support
{
   internal enum WintrustUI : uint
   {
      WTD_UI_ALL = 1,
      WTD_UI_NONE = 2,
      WTD_UI_NOBAD = 3,
      WTD_UI_NOGOOD = 4
   }
}
