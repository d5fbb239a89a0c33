/*
 * Checks EvtaBexDto's computed status, progress and display members. The two cases that change
 * static AppConstants restore the saved values in finally blocks, so later tests see the starting
 * state.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Tests.Shared;

// AppConstants.ServerDate and DeviceKey are process-wide, so the cases that set them run in one class, one at a time.
public class EvtaBexDtoTests
{
    [Fact]
    public void Expiry_is_checked_against_the_server_date_once_it_is_known()
    {
        // The saved value is put back in the finally block.
        var unknownServerDate = AppConstants.ServerDate;
        var product = new EvtaBexDto { ValidTo = DateTimeOffset.Now.AddDays(10) };
        try
        {
            // A ValidTo ten days ahead is not expired under the starting server date.
            Assert.False(product.IsExpired);

            // A server date twenty days ahead passes ValidTo, so the product counts as expired.
            AppConstants.ServerDate = DateTime.Now.AddDays(20);
            Assert.True(product.IsExpired);
            Assert.Equal("Your Course is Expired", product.ProductStatus1);

            // A null ValidTo is not expired, even with the later server date.
            product.ValidTo = null;
            Assert.False(product.IsExpired);
        }
        finally
        {
            AppConstants.ServerDate = unknownServerDate;
        }
    }

    [Fact]
    public void Registration_status_compares_the_device_key_with_this_device()
    {
        var deviceKey = AppConstants.DeviceKey;
        var product = new EvtaBexDto { ValidTo = DateTimeOffset.Now.AddDays(10) };
        try
        {
            AppConstants.DeviceKey = "device-a";
            // A product with no device key reads as not registered.
            Assert.Equal("Not Registered", product.ProductStatus1);

            product.DeviceKey = "device-a";
            Assert.Equal("Registered", product.ProductStatus1);

            // The comparison is case-sensitive, so "Device-A" counts as another device.
            product.DeviceKey = "Device-A";
            Assert.StartsWith("Your Course is already registered on another device", product.ProductStatus1);
        }
        finally
        {
            AppConstants.DeviceKey = deviceKey;
        }
    }

    [Fact]
    public void Computed_members_follow_their_inputs()
    {
        var product = new EvtaBexDto
        {
            TotalTime = 400,
            ConsumeTime = 100,
            SerialKeyConfStyle = 1,
            ProductConfStyle = 3,
            TenantName = "Acme (North)",
            ProductImageUrl = "0",
            ValidTo = new DateTimeOffset(2025, 3, 5, 0, 0, 0, TimeSpan.Zero)
        };

        // 100 consumed out of 400 total gives 25.
        Assert.Equal(25, product.CoursePercentage);
        Assert.True(product.IsHls);
        // The name is cut before the parenthesis, and the trailing space is kept.
        Assert.Equal("Acme ", product.ModifiedTenantName);
        // An image URL of "0" is replaced by the bundled default image path.
        Assert.Equal("_content/ObroZa.Client.Core/images/product_image.png", product.ProductImageUrl);
        // The date is formatted as day-abbreviated month-year.
        Assert.Equal("05-Mar-2025", product.ModifiedDate);

        // A zero total gives 0 percent rather than a division error, and ProductConfStyle 5 no
        // longer counts as HLS.
        product.TotalTime = 0;
        product.ProductConfStyle = 5;
        Assert.Equal(0, product.CoursePercentage);
        Assert.False(product.IsHls);
    }
}
