/*
 * Checks how ContentValidationTrackingModel derives totals, balances and messages from its
 * constructor arguments and settable members.
 */
using ObroZa.Shared.Dtos;

namespace ObroZa.Tests.Shared;

public class ContentValidationTrackingModelTests
{
    [Fact]
    public void Opens_balance_is_credits_less_debits_and_the_message_shows_one_less()
    {
        var model = new ContentValidationTrackingModel(8, 2, 1, 2);

        // Credits are 8 + 2 = 10, and debits are 1 + 2 = 3, giving a balance of 7, while the
        // message prints 6.
        Assert.Equal(10, model.OpensCreditTotal);
        Assert.Equal(3, model.OpensDebitTotal);
        Assert.Equal(7, model.OpensBalanceTotal);
        Assert.Equal("Opens Left: 6 out of 10", model.OpensBalanceTotalMessage);

        // This replaces the fourth argument, so debits become 1 + 12 = 13 and the balance is 10 −
        // 13 = −3, since nothing clamps it at zero.
        model.OpensDebitFromAnalyticsDetails = 12;
        Assert.Equal(-3, model.OpensBalanceTotal);
    }

    [Fact]
    public void Watch_time_credit_is_the_content_length_times_the_credit_factor()
    {
        var model = new ContentValidationTrackingModel(1, 0, 0, 0,
            watchTimeCreditFromSerialKey: 2f, watchTimeCreditAdditionalFromAnalytics: 0.5f,
            watchTimeInSecondsFromContent: 1800, watchTimeInSecondsDebitFromAnalytics: 600,
            watchTimeInSecondsDebitFromAnalyticsDetails: 300, watchTimeInHoursCreditForProduct: 25,
            watchTimeInSecondsDebitForProduct: 3661, eWatchTimeType: 1);

        // The credit factor is 2 + 0.5 = 2.5, and 2.5 × 1800 = 4500 seconds. Debits are 600 + 300
        // = 900, leaving 3600.
        Assert.Equal(4500, model.WatchTimeInSecondsCreditTotal);
        Assert.Equal(900, model.WatchTimeInSecondsDebitTotal);
        Assert.Equal(3600, model.WatchTimeInSecondsBalanceTotal);
        // The message shows the consumed 900 seconds, not the balance, against the 4500 credit.
        Assert.Equal("WatchTime consumed: 00h:15m:00s out of 01h:15m:00s", model.WatchTimeInSecondsBalanceTotalMessage);
        // 25 hours is 90000 seconds. The product debit of 3661 seconds prints as 01h:01m:01s.
        Assert.Equal(90000 - 3661, model.WatchTimeInSecondsBalanceForProduct);
        Assert.Equal("Product Total WatchTime consumed : 01h:01m:01s out of: 25h:00m:00s", model.WatchTimeInSecondsBalanceForProductMessage);
    }

    [Fact]
    public void Without_a_serial_key_credit_the_watch_time_credit_is_unknown()
    {
        var model = new ContentValidationTrackingModel(1, 0, 0, 0, null, 3f, 1800, 0, 0, 0, 0, null);

        Assert.Null(model.WatchTimeCreditTotal);
        // With no serial-key credit the total is null, and reading the seconds total throws
        // instead of returning a number.
        Assert.Throws<InvalidOperationException>(() => model.WatchTimeInSecondsCreditTotal);
        Assert.Equal("", model.WatchTimeInSecondsBalanceForProductMessage);
    }
}
