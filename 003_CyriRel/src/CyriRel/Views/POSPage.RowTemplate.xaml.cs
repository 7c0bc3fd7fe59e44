/*
 * Builds the visual tree for one list row in code: a ViewCell holding a one-row Grid of ten
 * columns, with an empty bold label followed by nine labels whose text is bound by property path.
 * LoadDataTemplate lays out the grid and places the first label itself. It hands the nine bound
 * labels to CreateDetailLabel, which sets each label's binding, column and style key.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CyriRel.Views
{
    public partial class POSPage : global::Xamarin.Forms.ContentPage
    {
        private sealed partial class RowTemplateCellLoader
        {
            /// <summary>
            /// Each call builds a new Grid and ViewCell, so no view is shared between the cells it
            /// produces.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // One converter serves every length below: "45" and "0" become absolute lengths,
                // and "60*" becomes a star length.
                var gridLengthConverter = new global::Xamarin.Forms.GridLengthTypeConverter();

                var grid = new global::Xamarin.Forms.Grid
                {
                    VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
                    BackgroundColor = global::Xamarin.Forms.Color.Transparent,
                    RowSpacing = 0d,
                    ColumnSpacing = 0d,
                    Padding = new global::Xamarin.Forms.Thickness(10d)
                };

                // The single row is a fixed 45, so with 10 padding above and below the grid needs
                // about 65 in height.
                grid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition {
                    Height = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("45")
                });
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                    Width = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("5")
                });
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                    // As the only star column, it gets all width left after the fixed 5 + 45 + 60
                    // = 110 and the 20 of side padding. For example, a 360-wide row leaves 230
                    // here; the 60 factor would matter only against other star columns.
                    Width = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("60*")
                });
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                    Width = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("45")
                });
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                    Width = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("60")
                });
                // Columns 4 to 9 have zero width, so the labels placed there (ItemUnitId through
                // ItemCode) take no horizontal space while their bindings still run.
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                    Width = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("0")
                });
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                    Width = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("0")
                });
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                    Width = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("0")
                });
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                    Width = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("0")
                });
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                    Width = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("0")
                });
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition {
                    Width = (global::Xamarin.Forms.GridLength)gridLengthConverter.ConvertFromInvariantString("0")
                });

                // This label has empty text and no binding, and it sits in the 5-wide column 0.
                var headerLabel = new global::Xamarin.Forms.Label
                {
                    TextColor = global::Xamarin.Forms.Color.Black,
                    FontAttributes = (global::Xamarin.Forms.FontAttributes)new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"),
                    Text = ""
                };
                global::Xamarin.Forms.Grid.SetColumn(headerLabel, 0);
                global::Xamarin.Forms.Grid.SetRow(headerLabel, 0);
                // The style is looked up by key from the resources in scope and is re-applied if
                // that resource changes; an absent key leaves the label unstyled.
                headerLabel.SetDynamicResource(global::Xamarin.Forms.VisualElement.StyleProperty, "headerTablet");
                grid.Children.Add(headerLabel);

                grid.Children.Add(CreateDetailLabel("ItemFullName", 1, "detailTablet"));
                grid.Children.Add(CreateDetailLabel("Qty", 2, "detailTablet"));
                grid.Children.Add(CreateDetailLabel("Price", 3, "detailTablet"));
                grid.Children.Add(CreateDetailLabel("ItemUnitId", 4, "detailTablet"));
                grid.Children.Add(CreateDetailLabel("UnitId", 5, "detailTablet"));
                grid.Children.Add(CreateDetailLabel("Tax", 6, "detailTablet"));
                grid.Children.Add(CreateDetailLabel("PriceIncludeTax", 7, "detailTablet"));
                grid.Children.Add(CreateDetailLabel("ConvertionRate", 8, "detailTablet"));
                // Unlike the other detail labels, ItemCode takes its style from a resource keyed
                // ItemCode.
                grid.Children.Add(CreateDetailLabel("ItemCode", 9, "ItemCode"));

                var viewCell = new global::Xamarin.Forms.ViewCell();
                viewCell.View = grid;
                return viewCell;
            }

            private static global::Xamarin.Forms.Label CreateDetailLabel(string bindingPath, int column, string styleKey)
            {
                var label = new global::Xamarin.Forms.Label();
                // The path resolves against the BindingContext that the cell receives.
                label.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding(bindingPath));
                global::Xamarin.Forms.Grid.SetColumn(label, column);
                // Every label goes in row 0 because the grid defines only that one row.
                global::Xamarin.Forms.Grid.SetRow(label, 0);
                label.SetDynamicResource(global::Xamarin.Forms.VisualElement.StyleProperty, styleKey);
                return label;
            }
        }
    }
}
