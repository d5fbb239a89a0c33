/*
 * Retries requests sent through the inner exception handler, making at most three sends with
 * randomized, growing waits between them.
 */
using System.Net;

namespace ObroZa.Client.Core.Services.HttpMessageHandlers;

public class RetryDelegatingHandler(ExceptionDelegatingHandler handler) : DelegatingHandler(handler)
{
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        HttpResponseMessage? response = null;
        foreach (var delay in GetDelay(TimeSpan.FromSeconds(2), 3))
        {
            response = await base.SendAsync(request, cancellationToken);

            // The loop stops on success, on cancellation, or on 401/403, since an auth failure
            // would not change if the same request were resent.
            if (cancellationToken.IsCancellationRequested ||
                response.IsSuccessStatusCode ||
                response.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden)
                break;

            await Task.Delay(delay, cancellationToken);
        }

        return response!;
    }

    private static IEnumerable<TimeSpan> GetDelay(TimeSpan scaleFirstTry, int maxRetries)
    {
        var previousTime = 0.0;
        // Caps the tick count so the conversion to long cannot overflow.
        var clampUpperBound = TimeSpan.MaxValue.Ticks - 1_000;

        var ticksFirstTry = scaleFirstTry.Ticks;
        for (int retry = 0; retry < maxRetries; retry++)
        {
            // Jitter adds a random fraction to each exponent. For example, retry 0 with 0.5 gives
            // 2^0.5·tanh(√2) ≈ 1.256, and 1.256/1.4·2 s ≈ 1.8 s.
            var exponent = (retry + Random.Shared.NextDouble());
            var currentTime = Math.Pow(2, exponent) * Math.Tanh(Math.Sqrt(4 * exponent));
            // Each wait is the growth since the previous step, so the waits add up along the
            // curve.
            var delta = currentTime - previousTime;
            var deltaInTicks = Math.Min(delta * (1 / 1.4) * ticksFirstTry, clampUpperBound);
            yield return TimeSpan.FromTicks((long)deltaInTicks);
            previousTime = currentTime;
        }
    }
}
