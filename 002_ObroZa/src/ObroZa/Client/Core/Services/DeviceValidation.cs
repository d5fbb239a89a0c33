/*
 * Decides whether the app may run on this device for a subscribed product. ValidateAsync asks the
 * device coordinator two questions, virtual environment first and active screen count second, and
 * returns the first failure. When both pass, the result is valid, and only its message reflects
 * the product's second-screen flag.
 */
using ObroZa.Client.Core.Services.Contracts.Validation;
using ObroZa.Shared.Dtos;
using ObroZa.Client.Core.Services.Contracts;

namespace ObroZa.Client.Core.Services;

public class DeviceValidation(
    IBitDeviceCoordinator bitDeviceCoordinator,
    EvtaBexDto subscribedProduct): IValidation
{
    private bool? _allowMultipleScreen
    {
        get
        {
            return subscribedProduct.SerialKeyAllowSecondScreen;
        }
    }

    public async Task<ValidationResultDto> ValidateAsync()
    {
        if (await IsOnVirtualMachine())
            return new ValidationResultDto
            {
                IsValid = false,
                Message = "App in on virtual machine!"
            };

        if (await EnabledDeviceExceeded())
            return new ValidationResultDto
            {
                IsValid = false,
                Message = "Enabled device exceeded"
            };

        // Both remaining branches report IsValid true. A null SerialKeyAllowSecondScreen makes
        // .Value throw InvalidOperationException.
        if (!_allowMultipleScreen!.Value)
        {
            return new ValidationResultDto
            {
                IsValid = true,
                Message = "Not Allow Multiple Screen"
            };
        }
        
        return new ValidationResultDto
        {
            IsValid = true,
            Message = "Success"
        };
    }

    private async Task<bool> EnabledDeviceExceeded()
    {
        int countActiveScreens = await bitDeviceCoordinator.GetActiveScreens();
        // Any count above one fails, whatever the second-screen flag says: 1 active screen passes,
        // 2 fail.
        return countActiveScreens > 1;
    }

    private async Task<bool> IsOnVirtualMachine()
    {
        return await bitDeviceCoordinator.IsRunningOnVirtualEnvironment();
    }
}
