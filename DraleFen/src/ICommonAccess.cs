/*
 * Exposes two IOBHMaster COM handles, URL opening and a diagnostics target path.
 */
using VelneVik;

namespace DraleFen
{
    public interface ICommonAccess
    {
        IOBHMaster PELTEFENMaster { get; }
        IOBHMaster OBHMaster { get; }
        void OpenUrl(string url);
        string TargetDiagnosticPath { get; }
    }
}
