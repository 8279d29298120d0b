/*
 * Holds one FAQ entry's question and answer text as a value.
 */
namespace selteDor.App_Code
{
    internal struct FaqElement
    {
        public string lblQuestion;
        public string lblAnswer;
    }
}
