// Stand-in for the runtime that hides the program's own strings (IntegrityGuard), which cannot be
// had. It decodes nothing: DecodeString returns the string's number as text.
namespace IntegrityGuard
{
    public static class IntegrityChecker
    {
        public static string DecodeString(int id) => id.ToString();
    }
}
