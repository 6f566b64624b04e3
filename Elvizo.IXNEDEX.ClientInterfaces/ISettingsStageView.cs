/*
 * A stage view that can read, apply and validate its settings.
 */
namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface ISettingsStageView : IStageView
    {
        string GetSettings();

        void SetSettings();

        bool IsValidated();
    }
}
