/*
 * Eight named actions with explicit consecutive values from 0x00 through 0x07.
 */
namespace Calbelia.Pen.LAPCP
{
    public enum EntryActions
    {
        /// <summary>
        /// Being zero, this is the default value of any unset EntryActions.
        /// </summary>
        StartInDownload = 0x00,
        StartInIcr      = 0x01,
        StartInExport   = 0x02,
        StartInRules    = 0x03,
        StartInStatus   = 0x04,
        StartInAbout    = 0x05,
        CallRulesWizard = 0x06,
        CheckLast       = 0x07,
    }
}
