/*
 * Builds a label ("L") validation: stores the house file, runs the shared base checks, then a
 * label step that adds nothing.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace BusinessObjects.ERS
{
    public class LabelValidation : CommonValidation
    {
         public LabelValidation(HouseFile h2kFile)
        {
            h2k = h2kFile;
            ValidationCommon("L");
            ValidationLBL();
        }

        private void ValidationLBL()
        {
        }
    }
}
