/*
 * Builds in code how each row of an item list looks. CreateItemTemplate returns a DataTemplate
 * whose factory makes one ViewCell per row. Each cell is a light-gray StackLayout around a
 * shadowed Frame, which holds a three-by-three Grid with the item image on the left and the name,
 * unit, a switch, price and tax to its right. Every value comes from bindings on the row's
 * BindingContext, so the views hold no item data of their own.
 */
using CyriRel.Helpers.User;
using CyriRel.ViewModels.POS;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Multilingual;
namespace CyriRel.Views
{
    public partial class POSPage : ContentPage
    {
        private DataTemplate CreateItemTemplate()
        {
            // The lambda runs once for each cell the list creates, so each row gets its own
            // controls and its own converter lookup, and nothing here is shared between rows.
            return new DataTemplate(() =>
            {
                // Page resources are searched before the application's; if neither holds the key,
                // the application indexer throws KeyNotFoundException while the cell is being
                // built.
                var base64ToImageConverter = (IValueConverter)(Resources.ContainsKey("Base64ToImageConverter")
                    ? Resources["Base64ToImageConverter"]
                    : Application.Current.Resources["Base64ToImageConverter"]);

                var itemImage = new Image
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Aspect = Aspect.AspectFill
                };
                itemImage.SetBinding(Image.SourceProperty, new Binding("Image", converter: base64ToImageConverter));

                // Requests 140 of the 150 units that the three 50-unit rows it spans provide.
                var imageFrame = new Frame
                {
                    BorderColor = Color.Black,
                    HeightRequest = 140,
                    Content = itemImage
                };

                var nameLabel = new Label
                {
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.Black,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    FontAttributes = FontAttributes.Bold
                };
                // Binding paths are plain strings resolved against each row's object when bound; a
                // misspelt name leaves the label empty and raises no exception.
                nameLabel.SetBinding(Label.TextProperty, "NameEnglish");

                var unitLabel = new Label
                {
                    TextColor = Color.Black,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label))
                };
                unitLabel.SetBinding(Label.TextProperty, "UnitNameEnglish");

                var selectSwitch = new Switch
                {
                    OnColor = Color.LightGreen,
                    ThumbColor = Color.White,
                    ScaleX = 1.6,
                    ScaleY = 1.6
                };
                // Switch.IsToggled binds two-way by default, so flipping the switch writes
                // IsChecked back to the row's object.
                selectSwitch.SetBinding(Switch.IsToggledProperty, "IsChecked");

                var switchLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                switchLayout.Children.Add(selectSwitch);

                var priceLabel = new Label
                {
                    TextColor = Color.Green,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label))
                };
                // There is no StringFormat, so the bound value shows as plain text, with no
                // currency sign or rounding.
                priceLabel.SetBinding(Label.TextProperty, "Price");

                var taxLabel = new Label
                {
                    TextColor = Color.Green,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label))
                };
                taxLabel.SetBinding(Label.TextProperty, "Tax");

                // Sits beside taxLabel in a layout with zero spacing, so a tax of 15 reads 15%.
                var percentLabel = new Label
                {
                    Text = "%",
                    TextColor = Color.Green,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label))
                };

                var taxLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0
                };
                taxLayout.Children.Add(taxLabel);
                taxLayout.Children.Add(percentLabel);

                var itemGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(0, 0, 5, 0)
                };
                // The three fixed rows add up to 150, which is under the 170 that the outer
                // cardLayout requests.
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                // Star widths share the grid's width 50:30:20. Example: 300 units minus the 5-unit
                // right margin leaves 295, which splits into 147.5, 88.5 and 59.
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50, GridUnitType.Star) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30, GridUnitType.Star) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20, GridUnitType.Star) });

                // Children.Add(view, left, top) takes the column first and then the row. The image
                // fills column 0 across all three rows, the name spans columns 1 and 2 of row 0,
                // the unit and switch share row 1, and the price and tax share row 2.
                itemGrid.Children.Add(imageFrame, 0, 0);
                Grid.SetRowSpan(imageFrame, 3);
                itemGrid.Children.Add(nameLabel, 1, 0);
                Grid.SetColumnSpan(nameLabel, 2);
                itemGrid.Children.Add(unitLabel, 1, 1);
                itemGrid.Children.Add(switchLayout, 2, 1);
                itemGrid.Children.Add(priceLabel, 1, 2);
                itemGrid.Children.Add(taxLayout, 2, 2);

                var contentLayout = new StackLayout();
                contentLayout.Children.Add(itemGrid);

                var cardFrame = new Frame
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(1),
                    Margin = new Thickness(2),
                    HasShadow = true,
                    Content = contentLayout
                };

                // HeightRequest 170 fixes the card height, and the gray background shows in the
                // 2-unit margin around cardFrame.
                var cardLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HeightRequest = 170,
                    Margin = new Thickness(2, 5, 2, 5),
                    BackgroundColor = Color.LightGray
                };
                cardLayout.Children.Add(cardFrame);

                // The template returns a Cell, as ListView templates require, and the whole card
                // is its single View.
                return new ViewCell { View = cardLayout };
            });
        }
    }
}
