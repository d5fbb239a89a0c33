/*
 * Lets a user enter an email code and a mobile code to confirm a sign-up, and offers to resend
 * them after a countdown. The userid route parameter identifies the account for both the submit
 * call and the resend call on the injected account controller. A timer started after the first
 * render counts remainingSecondsToRetry down once per second. The render methods show that count
 * until it reaches zero and then a resend button, and resending restarts the count at 15. The
 * busy, message and messageForeground fields are written by both handlers and reread on every
 * render.
 */
using System.Linq.Expressions;
using System.Timers;
using Bit.BlazorUI;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using ObroZa.Client.Core.Controllers.Identity;
using ObroZa.Shared.Dtos.Identity;

namespace ObroZa.Client.Core.Components.Pages.Identity;

[Route("/submit-signup-otp")]
[Route("/submit-signup-otp/{userid}/{providertoken}")]
public partial class SubmitOtpSignUpPage : AppComponentBase, IAsyncDisposable
{
    [Parameter] public string? userid { get; set; }
    [AutoInject] private IAccountController accountController = default!;

    /// <summary>
    /// Seconds left before a resend is offered. BuildRetryContent shows the resend button only at
    /// exactly 0, and ReSendOtp resets the count to 15.
    /// </summary>
    private int remainingSecondsToRetry = 15;
    private System.Timers.Timer countDownTimer = new System.Timers.Timer(1000);
    /// <summary>
    /// True while a submit or resend call is running. It is passed to the submit button on each
    /// render.
    /// </summary>
    private bool busy = false;
    /// <summary>
    /// Text shown in a dismissible message above the fields; null or empty hides it.
    /// </summary>
    private string? message;

    BitTextField? txtCountryCode;

    /// <summary>
    /// Error color for a refused submit; success or error color for a resend, following the
    /// response's IsSuccess.
    /// </summary>
    BitColor messageForeground;
    /// <summary>
    /// Bound to the two text fields. OtpForm copies its codes into a fresh request with userid as
    /// the Id.
    /// </summary>
    SubmitOtpSignUpRequestDto otpDto = new();

    protected override void OnParametersSet()
    {
        base.OnParametersSet();
    }
    protected override async Task OnAfterFirstRenderAsync()
    {
        // Starts the countdown from the field's initial value of 15 once the page has rendered.
        StartCountDownTimer();
    }

    private async Task OtpForm()
    {
        busy = true;
        // Clears an earlier result so it isn't shown beside the outcome of this submit.
        message = null;

        try
        {
            // Null codes become empty strings, so an untouched field is sent as an empty code
            // rather than null.
            var result = await accountController.SubmitOtpSignUpAsync(new SubmitOtpSignUpRequestDto()
            {
                Id = userid,
                EmailOtp = otpDto.EmailOtp ?? string.Empty,
                MobileOtp = otpDto.MobileOtp ?? string.Empty
            });

            // A confirmed sign-up goes on to sign-in; a refusal shows the server's message.
            if (result.Error is null)
            {
                NavigationManager.NavigateTo(Routes.Identity.SignIn);
            }
            else
            {
                message = result.Error.Message;
                messageForeground = BitColor.Error;
            }
        }
        finally
        {
            // Runs even when the call throws, so busy is always cleared.
            busy = false;
        }
    }

    private void StartCountDownTimer()
    {
        // Each start builds a fresh one-second timer and hooks the tick handler; setting Enabled
        // starts the ticks.
        countDownTimer = new System.Timers.Timer(1000);
        countDownTimer.Elapsed += OnCountDownTimerElapsed;
        countDownTimer.Enabled = true;
    }

    private void OnCountDownTimerElapsed(object? sender, ElapsedEventArgs e)
    {
        // Example: starting from 15, ticks one through fifteen bring the count to 0, and the
        // sixteenth tick finds 0 and stops the timer.
        if (remainingSecondsToRetry > 0)
        {
            remainingSecondsToRetry--;
        }
        else
        {
            countDownTimer.Enabled = false;
        }

        // Elapsed is raised off the render thread, so the re-render goes through InvokeAsync. It
        // runs after every tick, including the one that stops the timer.
        InvokeAsync(StateHasChanged);
    }

    protected override async ValueTask DisposeAsync(bool disposing)
    {
        // Stops further ticks from asking a disposed page to re-render.
        countDownTimer.Dispose();

        await base.DisposeAsync(disposing);
    }

    private async Task ReSendOtp()
    {
        busy = true;

        // A missing userid is sent as an empty string.
        var respnse = await accountController.ResendConfirmationOtpByEmail(userid ?? string.Empty);

        // On a null response only busy is cleared. The resend button stays visible because the
        // count is still 0.
        if (respnse != null)
        {
            message = respnse.Message;
            messageForeground = respnse.IsSuccess ? BitColor.Success : BitColor.Error;
            // Restarting from 15 swaps the resend button back to the countdown text on the next
            // render.
            remainingSecondsToRetry = 15;
            StartCountDownTimer();
        }

        busy = false;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, StringTable.juv(79484), (RenderFragment)(title => title.AddContent(2, StringTable.juv(69224))));
        builder.CloseComponent();

        builder.AddMarkupContent(3, StringTable.juv(78995));

        builder.OpenElement(4, StringTable.juv(79867));
        builder.AddAttribute(5, StringTable.juv(79453), StringTable.juv(79871));
        builder.AddAttribute(6, StringTable.juv(79440));

        builder.OpenComponent<EditForm>(7);
        builder.AddComponentParameter(8, StringTable.juv(79854), otpDto);
        // The form edits otpDto, and its submit callback runs OtpForm wrapped by WrapHandled.
        builder.AddComponentParameter(9, StringTable.juv(79757), EventCallback.Factory.Create<EditContext>(this, WrapHandled(OtpForm)));
        builder.AddComponentParameter(10, StringTable.juv(79453), StringTable.juv(79427));
        // The EditContext argument is ignored. Each render of the form content calls
        // BuildFormContent, which rereads message, busy and the code values.
        builder.AddAttribute(11, StringTable.juv(79484), (RenderFragment<EditContext>)(context => BuildFormContent));
        builder.CloseComponent();

        builder.CloseElement();
    }

    private void BuildFormContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<AppDataAnnotationsValidator>(12);
        builder.CloseComponent();

        if (!string.IsNullOrEmpty(message))
        {
            builder.OpenComponent<BitMessage>(13);
            builder.AddComponentParameter(14, StringTable.juv(78853), StringTable.juv(78859));
            builder.AddComponentParameter(15, StringTable.juv(79098), messageForeground);
            // The callback only clears message. Because it is created with this component as
            // receiver, the component re-renders and the message disappears.
            builder.AddComponentParameter(16, StringTable.juv(78875), EventCallback.Factory.Create(this, () => message = null));
            builder.AddAttribute(17, StringTable.juv(79080), (RenderFragment)(content => content.AddContent(18, message)));
            builder.CloseComponent();
        }

        builder.OpenElement(19, StringTable.juv(78972));
        builder.AddAttribute(20, StringTable.juv(79161), StringTable.juv(68188));
        builder.AddAttribute(21, StringTable.juv(79184));
        builder.AddContent(22, (string)Localizer[StringTable.juv(68375)]);
        builder.CloseElement();

        builder.AddMarkupContent(23, StringTable.juv(68301));

        builder.OpenElement(24, StringTable.juv(78972));
        builder.AddAttribute(25, StringTable.juv(79161), StringTable.juv(79167));
        builder.AddAttribute(26, StringTable.juv(79184));

        builder.OpenComponent<BitTextField>(27);
        builder.AddComponentParameter(28, StringTable.juv(68152), StringTable.juv(68133));
        builder.AddComponentParameter(29, StringTable.juv(78853), StringTable.juv(78925));
        builder.AddComponentParameter(30, StringTable.juv(79288), (string)Localizer[StringTable.juv(68323)]);
        // Value, change callback and expression together give two-way binding. Typing writes
        // otpDto.EmailOtp, and the expression ties validation messages to that property.
        builder.AddComponentParameter(31, StringTable.juv(68453), otpDto.EmailOtp);
        builder.AddComponentParameter(32, StringTable.juv(68440), EventCallback.Factory.Create<string>(this, value => otpDto.EmailOtp = value));
        builder.AddComponentParameter(33, StringTable.juv(78941), (Expression<Func<string>>)(() => otpDto.EmailOtp));
        builder.AddComponentReferenceCapture(34, component => txtCountryCode = (BitTextField)component);
        builder.CloseComponent();

        builder.AddMarkupContent(35, StringTable.juv(79175));

        builder.OpenComponent<BitTextField>(36);
        builder.AddComponentParameter(37, StringTable.juv(68152), StringTable.juv(68133));
        builder.AddComponentParameter(38, StringTable.juv(78853), StringTable.juv(78925));
        builder.AddComponentParameter(39, StringTable.juv(79288), (string)Localizer[StringTable.juv(79337)]);
        // Same binding pattern as the email field, for the mobile code.
        builder.AddComponentParameter(40, StringTable.juv(68453), otpDto.MobileOtp);
        builder.AddComponentParameter(41, StringTable.juv(68440), EventCallback.Factory.Create<string>(this, value => otpDto.MobileOtp = value));
        builder.AddComponentParameter(42, StringTable.juv(78941), (Expression<Func<string>>)(() => otpDto.MobileOtp));
        builder.AddComponentReferenceCapture(43, component => txtCountryCode = (BitTextField)component);
        builder.CloseComponent();

        builder.AddMarkupContent(44, StringTable.juv(68538));

        builder.OpenComponent<BitStack>(45);
        builder.AddComponentParameter(46, StringTable.juv(68364), true);
        builder.AddComponentParameter(47, StringTable.juv(68573), StringTable.juv(68554));
        builder.AddComponentParameter(48, StringTable.juv(68413), (BitAlignment?)BitAlignment.Start);
        // BuildRetryContent picks the countdown text or the resend button from
        // remainingSecondsToRetry on each render.
        builder.AddAttribute(49, StringTable.juv(79080), (RenderFragment)BuildRetryContent);
        builder.CloseComponent();

        builder.CloseElement();

        // Sequence numbers skip 50 to 58 because BuildRetryContent uses them. Each number stays
        // fixed per call site so the renderer can match frames between renders.
        builder.AddMarkupContent(59, StringTable.juv(79315));

        builder.OpenComponent<BitButton>(60);
        // Hands busy to the submit button, so its state follows whichever call is running.
        builder.AddComponentParameter(61, StringTable.juv(79197), busy);
        builder.AddComponentParameter(62, StringTable.juv(78853), StringTable.juv(78925));
        builder.AddComponentParameter(63, StringTable.juv(68590), (BitButtonType?)BitButtonType.Submit);
        builder.AddComponentParameter(64, StringTable.juv(68280), StringTable.juv(68236));
        builder.AddAttribute(65, StringTable.juv(79080), (RenderFragment)(content => content.AddContent(66, (string)Localizer[StringTable.juv(69217)])));
        builder.CloseComponent();
    }

    private void BuildRetryContent(RenderTreeBuilder builder)
    {
        // Only an exact zero shows the button; any positive count shows the text.
        if (remainingSecondsToRetry == 0)
        {
            builder.OpenComponent<BitActionButton>(50);
            // A reset-type button doesn't submit the enclosing form, so clicking it runs ReSendOtp
            // rather than OtpForm.
            builder.AddComponentParameter(51, StringTable.juv(68003), (BitButtonType?)BitButtonType.Reset);
            builder.AddComponentParameter(52, StringTable.juv(67934), EventCallback.Factory.Create<MouseEventArgs>(this, ReSendOtp));
            builder.AddComponentParameter(53, StringTable.juv(68054), new BitActionButtonClassStyles
            {
                Root = StringTable.juv(68062),
                Icon = StringTable.juv(67961),
                Content = StringTable.juv(67946)
            });
            builder.AddAttribute(54, StringTable.juv(68073), (RenderFragment)(content => content.AddContent(55, (string)Localizer[StringTable.juv(69152)])));
            builder.CloseComponent();
        }
        else
        {
            builder.OpenElement(56, StringTable.juv(67910));
            builder.AddAttribute(57, StringTable.juv(69253));
            // The count is a format argument to the localized text. For example, three ticks after
            // a start it shows 12.
            builder.AddContent(58, (string)Localizer[StringTable.juv(69362), remainingSecondsToRetry]);
            builder.CloseElement();
        }
    }
}
