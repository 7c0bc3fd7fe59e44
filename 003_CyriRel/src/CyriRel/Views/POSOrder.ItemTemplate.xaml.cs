/*
 * Builds the visual cell for one item in an order list: a three-row, three-column grid that shows
 * a picture, names, a selection switch, a price and a tax rate. All of these are bound to the
 * cell's BindingContext through the property names Image, NameEnglish, UnitNameEnglish, IsChecked,
 * Price and Tax. The grid is then wrapped in a shadowed frame inside a light-gray stack, and the
 * result is returned as a ViewCell.
 */
using CyriRel.Helpers;
using Xamarin.Forms;


namespace CyriRel.Views
{
    public partial class POSOrder : ContentPage
    {
        private sealed class PrintTemplateCellLoader
        {
            /// <summary>
            /// Returns a new ViewCell on every call, so each cell gets its own controls and
            /// bindings. The return type is object, so callers receive the cell untyped.
            /// </summary>
            internal object LoadDataTemplate()
            {
                Grid grid = new Grid() { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Margin = new Thickness(0, 0, 5, 0) };
                // "50" converts to an absolute height of 50 units, so the three rows always total
                // 150 regardless of content.
                grid.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("50") });
                grid.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("50") });
                grid.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("50") });
                // Star widths split the space 5:3:2. For example, 300 units of width gives columns
                // of 150, 90 and 60.
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("50*") });
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("30*") });
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("20*") });

                Image image = new Image {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Aspect = Aspect.AspectFill
                };
                // The converter is looked up in the application resources each time a cell is
                // built. If that entry is some other type, the "as" cast yields null and the
                // binding passes the Image value through unconverted.
                image.SetBinding(Image.SourceProperty, new Binding("Image", converter: Application.Current.Resources["Base64ToImageConverter"] as Base64ToImageConverter));

                Frame frame = new Frame { BorderColor = Color.Black, 
                    HeightRequest = 140,
                    Content = image };
                Grid.SetRow(frame, 0);
                Grid.SetColumn(frame, 0);
                // Spanning all three rows places the picture in the left column beside every text
                // row. Its 140 height request fits inside the 150 units those rows provide.
                Grid.SetRowSpan(frame, 3);
                grid.Children.Add(frame);

                Label labelNameEn = new Label { 
                    LineBreakMode=LineBreakMode.WordWrap, 
                    FontAttributes = FontAttributes.Bold, 
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)), TextColor= Color.Black };
                Grid.SetRow(labelNameEn, 0);
                Grid.SetColumn(labelNameEn, 1);
                // Spanning columns 1 and 2 gives the name 50% of the width, so long names wrap
                // instead of sharing space with the switch.
                Grid.SetColumnSpan(labelNameEn, 2);
                labelNameEn.SetBinding(Label.TextProperty, new Binding("NameEnglish"));
                grid.Children.Add(labelNameEn);

                Label labelUnitName = new Label {
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)), TextColor=Color.Black };
                Grid.SetRow(labelUnitName, 1);
                Grid.SetColumn(labelUnitName, 1);
                labelUnitName.SetBinding(Label.TextProperty, new Binding("UnitNameEnglish"));
                grid.Children.Add(labelUnitName);

                StackLayout stackLayoutTag = new StackLayout { Orientation = StackOrientation.Horizontal, VerticalOptions=LayoutOptions.CenterAndExpand };
                Grid.SetRow(stackLayoutTag, 1);
                Grid.SetColumn(stackLayoutTag, 2);
                Switch switchTag = new Switch { OnColor = Color.LightGreen, ThumbColor = Color.White, ScaleX = 1.6, ScaleY = 1.6 };
                // Switch.IsToggled binds TwoWay by default, so toggling the switch writes back to
                // the item's IsChecked.
                switchTag.SetBinding(Switch.IsToggledProperty, new Binding("IsChecked"));
                stackLayoutTag.Children.Add(switchTag);
                grid.Children.Add(stackLayoutTag);

                Label labelPrice = new Label { 
                    TextColor=Color.Green,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)) };
                Grid.SetRow(labelPrice, 2);
                Grid.SetColumn(labelPrice, 1);

                // The price is shown as the bound value's plain text, with no format string or
                // currency applied.
                labelPrice.SetBinding(Label.TextProperty, new Binding("Price"));
                grid.Children.Add(labelPrice);



                StackLayout stackLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0
                };
                Grid.SetRow(stackLayout, 2);
                Grid.SetColumn(stackLayout, 2);
                Label labelTaxOne = new Label {
                    TextColor = Color.Green,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)) };

                labelTaxOne.SetBinding(Label.TextProperty, new Binding("Tax"));

                stackLayout.Children.Add(labelTaxOne);
                Label labelPercentage = new Label {
                    TextColor = Color.Green,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)) ,
                    Text = "%" };
                
                stackLayout.Children.Add(labelPercentage);
                grid.Children.Add(stackLayout);



                StackLayout stackLayoutGrid = new StackLayout();
                stackLayoutGrid.Children.Add(grid);

                // The fixed 170 height leaves room for the 150-unit grid plus the frame's margins
                // and padding.
                StackLayout stackLayoutParent = new StackLayout { Orientation = StackOrientation.Vertical, Margin = new Thickness(2, 5, 2, 5), HeightRequest =170, BackgroundColor = Color.LightGray };
                Frame frameView = new Frame { HorizontalOptions = LayoutOptions.FillAndExpand, HasShadow = true, Padding = new Thickness(1, 1, 1, 1), Margin = new Thickness(2, 2, 2, 2), Content = stackLayoutGrid
                };
                stackLayoutParent.Children.Add(frameView);
         
                return new ViewCell { View = stackLayoutParent };
            }
        }
    }
}
