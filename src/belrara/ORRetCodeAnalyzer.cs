/*
 * Tells what a recovery engine's return code (belrara.OR_Codes) means: the text the report and the
 * command line show for it (looked up under App/Resources/ui/RetCodes/<code name>) and whether the
 * recovery produced a result. The success codes are or_ok and the or_ok_* codes; a result the
 * engine stopped without any data (nothing to recover, the file could not be read) is an NDR code.
 */
using belrara;

namespace Installation
{
    public static class ORRetCodeAnalyzer
    {
        public static void GetCodeInfo(int code, belrara.Installation inst, ref string message, ref bool success)
        {
            success = IsCodeSuccess(code);
            string name = System.Enum.IsDefined(typeof(OR_Codes), code) ? ((OR_Codes)code).ToString() : null;
            string text = DefaultText(code);
            if (name != null && inst != null)
                text = inst.Resource("App/Resources/ui/RetCodes/" + name, text);
            message = text;
        }

        public static bool IsCodeSuccess(int code)
        {
            switch ((OR_Codes)code)
            {
                case OR_Codes.or_ok:
                case OR_Codes.or_ok_inp:
                case OR_Codes.or_ok_manypst:
                case OR_Codes.or_ok_comp_fonts:
                case OR_Codes.or_ok_esr_oversize:
                case OR_Codes.or_ok_need_wpr:
                case OR_Codes.or_ok_ad_notfound:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The engine recovered no data from the file: there is nothing to rate or to open.
        /// </summary>
        public static bool IsCodeNdr(int code)
        {
            switch ((OR_Codes)code)
            {
                case OR_Codes.or_ntr:
                case OR_Codes.or_crf:
                case OR_Codes.or_ispstfile:
                case OR_Codes.or_bad_password:
                case OR_Codes.or_efsnopwd:
                case OR_Codes.or_extensionnotsupported:
                    return true;
                default:
                    return !IsCodeSuccess(code);
            }
        }

        private static string DefaultText(int code)
        {
            switch ((OR_Codes)code)
            {
                case OR_Codes.or_ok: return "Recovery completed successfully.";
                case OR_Codes.or_ok_inp: return "Recovery completed. The data was recovered partially.";
                case OR_Codes.or_ok_manypst: return "Recovery completed. The results were split into several files.";
                case OR_Codes.or_ok_comp_fonts: return "Recovery completed. Some fonts were replaced with compatible ones.";
                case OR_Codes.or_ok_esr_oversize: return "Recovery completed. Some mailboxes exceed the maximum size and were split.";
                case OR_Codes.or_ok_need_wpr: return "Recovery completed. Use the word processor recovery to process the embedded documents.";
                case OR_Codes.or_ok_ad_notfound: return "Recovery completed. Active Directory was not found, so the results were not imported.";
                case OR_Codes.or_orcmn: return "The recovery library could not be loaded.";
                case OR_Codes.or_internal: return "Internal error.";
                case OR_Codes.or_ntr: return "Nothing to recover: no recoverable data was found in the file.";
                case OR_Codes.or_crf: return "The file cannot be read.";
                case OR_Codes.or_cwf: return "The output file cannot be written.";
                case OR_Codes.or_enomem: return "Not enough memory.";
                case OR_Codes.or_ispstfile: return "The file is a personal folders file. Recover it with the Outlook recovery product.";
                case OR_Codes.or_otlopen: return "Outlook cannot open the output file.";
                case OR_Codes.or_bad_password: return "The password is wrong.";
                case OR_Codes.or_sqlopen: return "The database server cannot open the file.";
                case OR_Codes.or_cnmsisam: return "The database driver (ISAM) is not available.";
                case OR_Codes.or_cnmsofd: return "The Office file dialog is not available.";
                case OR_Codes.or_invover: return "The file was created by a version that is not supported.";
                case OR_Codes.or_enodisk: return "Not enough disk space, or the output folder cannot be created.";
                case OR_Codes.or_notemp: return "The temporary folder cannot be used.";
                case OR_Codes.or_efsnopwd: return "The file is encrypted and no password was given.";
                case OR_Codes.or_accessdmg: return "Access to the damaged file is denied.";
                case OR_Codes.or_accessrec: return "Access to the output file is denied.";
                case OR_Codes.or_nojetdll: return "The Jet database engine is not available.";
                case OR_Codes.or_toolongresultpath: return "The output path is too long.";
                case OR_Codes.or_cnppt: return "PowerPoint is not available.";
                case OR_Codes.or_cnmapi: return "MAPI is not available.";
                case OR_Codes.or_cndao: return "DAO is not available.";
                case OR_Codes.or_cnaccess: return "Microsoft Access is not available.";
                case OR_Codes.or_cnoutlook: return "Microsoft Outlook is not available.";
                case OR_Codes.or_cnwapi: return "The Windows API needed for the recovery is not available.";
                case OR_Codes.or_cnmny: return "Microsoft Money is not available.";
                case OR_Codes.or_mny_tpl_err: return "The Money template cannot be used.";
                case OR_Codes.or_ad_domain_ctr_notfound: return "The domain controller was not found.";
                case OR_Codes.or_con_already_runned: return "Another recovery is already running.";
                case OR_Codes.or_cnusrcnc: return "Recovery was cancelled by the user.";
                case OR_Codes.or_outlnotdetected: return "Microsoft Outlook was not detected.";
                case OR_Codes.or_wrong_enterprise_detect: return "The product edition could not be detected.";
                case OR_Codes.or_ad_notcreate: return "The Active Directory objects could not be created.";
                case OR_Codes.or_extensionnotsupported: return "The file type is not supported by this license.";
                default:
                    return "Recovery failed with code " + code + ".";
            }
        }
    }
}
