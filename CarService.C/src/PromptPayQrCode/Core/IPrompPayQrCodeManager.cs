/*
 * Contract for a type that produces a PromptPay payload string.
 */
namespace PromptPayQrCode.Core
{
    public interface IPrompPayQrCodeManager
    {
        string GeneratePromptPayPayload();
    }
}
