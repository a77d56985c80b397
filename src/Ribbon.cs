/*
 * Supplies Excel with ribbon XML for an SQLConnector group on the Add-ins tab and forwards each
 * button click to the static Logic class.
 */
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace SQLConnector
{
    [ComVisible(true)]
    public class Ribbon
    {
        public string GetCustomUI(string RibbonID)
        {
            // Each onAction value names a public method of this class, so renaming either side
            // breaks that button.
            return "<customUI xmlns=\"http://schemas.microsoft.com/office/2009/07/customui\"><ribbon><tabs><tab idMso=\"TabAddIns\"><group id=\"SQLConnector\" label=\"SQLConnector\"><button id=\"Import\" label=\"Import\" onAction=\"OnImport\"/><button id=\"TimeOut\" label=\"Time Out\" onAction=\"OnSetTimeOut\"/></group></tab></tabs></ribbon></customUI>";
        }

        public void OnImport(IRibbonControl control)
        {
            Logic.Import(false);
        }

        public void OnSetTimeOut(IRibbonControl control)
        {
            Logic.SetTimeOut();
        }
    }
}
