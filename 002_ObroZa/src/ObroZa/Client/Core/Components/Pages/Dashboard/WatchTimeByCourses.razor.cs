/*
 * Builds the dashboard's bar chart of watch percentage per course. OnInitAsync first creates the
 * chart configuration with the legend hidden, then LoadData fills it from a fixed in-memory list
 * with one dataset plus matching labels.
 */
using Bit.BlazorUI;
using ObroZa.Shared.Dtos.Dashboard;

namespace ObroZa.Client.Core.Components.Pages.Dashboard;

public partial class WatchTimeByCourses : AppComponentBase
{
    private bool _isLoading;
    private BitChart? _chart;
    private BitChartBarConfig? _config;

    protected override async Task OnInitAsync()
    {
        // The configuration must exist before LoadData runs, because LoadData writes to _config
        // without a null check.
        _config = new BitChartBarConfig
        {
            Options = new BitChartBarOptions
            {
                Responsive = true,
                Legend = new()
                {
                    Display = false,
                }
            }
        };

        await LoadData();
    }

    private async Task LoadData()
    {
        _isLoading = true;

        // The finally block clears _isLoading even if building the chart throws.
        try
        {
            List<WatchTimeByCourseResponseDto> dataItems =
            [
                new()
                {
                    CourseName = "Learning High-Impact Soft Skills",
                    CourseColor = "#4caf50",
                    CourseWatchPercent = 50
                },
                new()
                {
                    CourseName = "Dynamic Educational Course",
                    CourseColor = "#1a79b7",
                    CourseWatchPercent = 60
                },
                new()
                {
                    CourseName = "Contemporary Expert Course",
                    CourseColor = "#ff7f48",
                    CourseWatchPercent = 55
                }
            ];

            var dataset1 = new BitChartBarDataset<int>();

            // Values, colors and labels are all taken from dataItems in the same order, so bar i
            // gets color i and label i, e.g. the second bar is 60, "#1a79b7", "Dynamic Educational
            // Course".
            foreach (var percent in dataItems.Select(d => d.CourseWatchPercent))
            {
                dataset1.Add(percent);
            }

            // A null color or name becomes an empty string, so the arrays keep one entry per item.
            dataset1.BackgroundColor = dataItems.Select(d => d.CourseColor ?? string.Empty).ToArray();

            // Each call adds another dataset; here LoadData runs only once, from OnInitAsync.
            _config!.Data.Datasets.Add(dataset1);

            _config.Data.Labels.AddRange(dataItems.Select(d => d.CourseName ?? string.Empty));
        }
        finally
        {
            _isLoading = false;
        }
    }

}
