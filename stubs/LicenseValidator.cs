// Stand-in for taldario.LicenseValidator.Interface (not to be had): the product enum the setup names.
namespace taldario.LicenseValidator.Interface.Data
{
    public enum Products { PdfCreatorServer }
}
