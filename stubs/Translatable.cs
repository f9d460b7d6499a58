// Stand-in for Translatable, the maker's translation library (not to be had): the factory the setup registers.
namespace Translatable
{
    public interface ITranslationFactory { }
    public class TranslationFactory : ITranslationFactory
    {
        public TranslationFactory(object translationSource) { }
    }
}
