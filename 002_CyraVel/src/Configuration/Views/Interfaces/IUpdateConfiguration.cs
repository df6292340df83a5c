/*
 * Pairs an input check with the step that applies settings.
 */
namespace CyraVel.Configuration.Views.Interfaces
{
    public interface IUpdateConfiguration
    {
        bool ValidateInput();
        void UpdateConfiguration();
    }
}
