/*
 * Four action codes, numbered 0 to 3: preview, print, choose printer, draw grid.
 */
namespace VIEWPR32Lib
{
	public enum enumAction
	{
		Preview = 0,
		Print = 1,
		ChoosePrinterAndPrint = 2,
		DrawGrid = 3
	}
}
