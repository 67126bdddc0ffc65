/*
 * Builds the chat page's visual tree in code: a toolbar above a grouped, templated message list
 * and an entry bar. Bindings tie each control to the binding context, and IsRecording and
 * HasRecordedAudio decide which entry-bar row and send button show.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Grial = UXDivers.Grial;

namespace Kapitaal.Views;

public partial class ChatPage : ContentPageBase
{
	/// <summary>
	/// FindStaticResource checks the page's resources first, then the application's, and throws
	/// KeyNotFoundException if neither holds the key.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(ChatPageMainGrid))]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(Toolbar))]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(CollectionViewGrid))]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(chatCollectionView))]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(entryView))]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(MessageEntry))]
	private void InitializeComponent()
	{
		var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
		NameScope.SetNameScope(this, nameScope);

		ChatPageMainGrid = new Grid();
		Toolbar = new global::Kapitaal.Controls.Toolbar();
		CollectionViewGrid = new Grid();
		chatCollectionView = new CollectionView();
		entryView = new Grial.ExtendedGrid();
		MessageEntry = new Entry();

		// Register names
		RegisterElement("ChatPageMainGrid", ChatPageMainGrid);
		RegisterElement("Toolbar", Toolbar);
		RegisterElement("CollectionViewGrid", CollectionViewGrid);
		RegisterElement("chatCollectionView", chatCollectionView);
		RegisterElement("entryView", entryView);
		RegisterElement("MessageEntry", MessageEntry);

		/* ResourceDictionary*/
		var resources = new ResourceDictionary();
		Resources = resources;

		var chatTemplateSelector = new global::Kapitaal.Views.Helpers.ChatDataTemplateSelector
		{
			LeftTextMessageItemTemplate = new DataTemplate(typeof(global::Kapitaal.Views.Templates.Chat.LeftTextMessageItemTemplate)),
			RightTextMessageItemTemplate = new DataTemplate(typeof(global::Kapitaal.Views.Templates.Chat.RightTextMessageItemTemplate)),
			LeftFileMessageItemTemplate = new DataTemplate(typeof(global::Kapitaal.Views.Templates.Chat.LeftFileMessageItemTemplate)),
			RightFileMessageItemTemplate = new DataTemplate(typeof(global::Kapitaal.Views.Templates.Chat.RightFileMessageItemTemplate)),
			LeftAudioMessageItemTemplate = new DataTemplate(typeof(global::Kapitaal.Views.Templates.Chat.LeftAudioMessageItemTemplate)),
			RightAudioMessageItemTemplate = new DataTemplate(typeof(global::Kapitaal.Views.Templates.Chat.RightAudioMessageItemTemplate)),
		};
		var inverseBooleanConverter = new global::Kapitaal.Views.Helpers.InverseBooleanConverter();
		resources.Add("ChatDataTemplateSelector", chatTemplateSelector);
		resources.Add("InverseBooleanConverter", inverseBooleanConverter);
		resources.Add("PlayPauseIconConverter", new global::Kapitaal.Views.Helpers.PlayPauseIconConverter());

		/* Style*/
		var recordingButtonStyle = CreateButtonStyle(Colors.Red);
		resources.Add("RecordingButtonStyle", recordingButtonStyle);
		var recordingStopButtonStyle = CreateButtonStyle(Colors.Black);
		resources.Add("RecordingStopButtonStyle", recordingStopButtonStyle);
		resources.Add("SendButtonStyle", CreateButtonStyle(Colors.Green));

		SetValue(global::Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
		SetBinding(TitleProperty, Translate("PageTitleChatMessagesList"));
		SetDynamicResource(BackgroundColorProperty, "BasePageColor");

		/* Main grid */
		ChatPageMainGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainColorBackGround");
		ChatPageMainGrid.RowSpacing = 0;
		ChatPageMainGrid.ColumnSpacing = 0;
		ChatPageMainGrid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star));

		/* Toolbar */
		Grid.SetRow(Toolbar, 0);
		Toolbar.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(10, 12));
		Toolbar.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");

		var toolBarLeftView = new Frame();
		toolBarLeftView.SetDynamicResource(Microsoft.Maui.Controls.Frame.BorderColorProperty, "MainGold");
		toolBarLeftView.CornerRadius = 5;
		toolBarLeftView.HasShadow = false;
		toolBarLeftView.HorizontalOptions = LayoutOptions.Start;
		toolBarLeftView.VerticalOptions = LayoutOptions.Center;
		toolBarLeftView.MinimumWidthRequest = 60;
		toolBarLeftView.BackgroundColor = Colors.Transparent;
		toolBarLeftView.Padding = new Thickness(5);
		var backTapGesture = new TapGestureRecognizer();
		backTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BackCommand"));
		toolBarLeftView.GestureRecognizers.Add(backTapGesture);

		var backLabel = new Label();
		backLabel.SetBinding(Label.TextProperty, Translate("Back"));
		backLabel.SetDynamicResource(Label.TextColorProperty, "MainGold");
		backLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
		backLabel.VerticalOptions = LayoutOptions.Center;
		backLabel.HorizontalTextAlignment = TextAlignment.Center;
		backLabel.VerticalTextAlignment = TextAlignment.Center;
		toolBarLeftView.Content = backLabel;
		Toolbar.SetValue(global::Kapitaal.Controls.Toolbar.LeftSectionProperty, toolBarLeftView);

		var titleLabel = new Label();
		titleLabel.SetBinding(Label.TextProperty, Translate("AppShellChatString"));
		titleLabel.VerticalOptions = LayoutOptions.Center;
		titleLabel.VerticalTextAlignment = TextAlignment.Center;
		titleLabel.FontSize = 15;
		titleLabel.TextColor = Colors.Black;
		Toolbar.SetValue(global::Kapitaal.Controls.Toolbar.MiddleSectionProperty, titleLabel);
		ChatPageMainGrid.Children.Add(Toolbar);

		/* Content */
		var chatPageContentView = new ScrollView();
		Grid.SetRow(chatPageContentView, 1);
		chatPageContentView.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
		CollectionViewGrid.RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto));

		/* Messages */
		Grid.SetRow(chatCollectionView, 0);
		chatCollectionView.VerticalOptions = LayoutOptions.FillAndExpand;
		chatCollectionView.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainColorBackGround");
		chatCollectionView.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
		chatCollectionView.IsGrouped = true;
		chatCollectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("GroupedItems"));
		chatCollectionView.ItemTemplate = chatTemplateSelector;
		chatCollectionView.SetValue(VisualElement.StyleProperty, FindStaticResource("ResponsiveLandscapeMarginStyle"));
		chatCollectionView.ItemsUpdatingScrollMode = ItemsUpdatingScrollMode.KeepLastItemInView;
		chatCollectionView.GroupHeaderTemplate = new DataTemplate(() =>
		{
			var groupHeaderLabel = new Label
			{
				FontSize = 13,
				FontAttributes = FontAttributes.Bold,
				BackgroundColor = Application.Current.Resources["bl001"] as Color,
				Padding = new Thickness(10),
				Margin = new Thickness(2),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Center,
				TextColor = Application.Current.Resources["bl000"] as Color,
			};
			groupHeaderLabel.SetBinding(Label.TextProperty, new Binding("Key"));
			return groupHeaderLabel;
		});
		chatCollectionView.Footer = new BoxView { HeightRequest = 10 };
		var hideKeyboardGesture = new TapGestureRecognizer();
		hideKeyboardGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("HideKeyboardCommand"));
		chatCollectionView.GestureRecognizers.Add(hideKeyboardGesture);
		CollectionViewGrid.Children.Add(chatCollectionView);

		/* Entry bar */
		Grid.SetRow(entryView, 2);
		entryView.SetValue(Grial.ExtendedGrid.PaddingProperty, new Thickness(10, 0));
		entryView.SetValue(Grid.ColumnSpacingProperty, 5d);
		entryView.SetValue(VisualElement.TranslationYProperty, -5d);
		entryView.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection(new ColumnDefinition(new GridLength(40)), new ColumnDefinition(GridLength.Star), new ColumnDefinition(new GridLength(40))));
		entryView.SetValue(Grial.ExtendedGrid.TrimTopShapeProperty, Grial.TrimShape.Pyramid);
		entryView.SetValue(Grial.ExtendedGrid.TrimTopHeightProperty, 40d);
		entryView.SetValue(VisualElement.BackgroundColorProperty, Colors.White);

		var chatItem_AttachmentImageBtn = new ImageButton();
		Grid.SetColumn(chatItem_AttachmentImageBtn, 0);
		chatItem_AttachmentImageBtn.WidthRequest = 30;
		chatItem_AttachmentImageBtn.HeightRequest = 30;
		chatItem_AttachmentImageBtn.Margin = new Thickness(5, 0, 0, 20);
		chatItem_AttachmentImageBtn.VerticalOptions = LayoutOptions.EndAndExpand;
		chatItem_AttachmentImageBtn.Aspect = Aspect.AspectFit;
		chatItem_AttachmentImageBtn.BackgroundColor = Colors.White;
		chatItem_AttachmentImageBtn.SetBinding(ImageButton.CommandProperty, new Binding("AttachmentCommand"));
		chatItem_AttachmentImageBtn.Opacity = 1;
		chatItem_AttachmentImageBtn.IsEnabled = true;
		var attachmentSource = CreateGlyphSource("\ue9d1", null);
		attachmentSource.SetDynamicResource(FontImageSource.ColorProperty, "NotificationColor");
		chatItem_AttachmentImageBtn.Source = attachmentSource;
		chatItem_AttachmentImageBtn.Triggers.Add(CreateDataTrigger(typeof(ImageButton), "IsBusy", "True",
			new Setter { Property = VisualElement.IsEnabledProperty, Value = false },
			new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 }));
		entryView.Children.Add(chatItem_AttachmentImageBtn);

		/* Message input */
		var chatItemEntryTextGrid = new StackLayout();
		Grid.SetColumn(chatItemEntryTextGrid, 1);
		chatItemEntryTextGrid.Orientation = StackOrientation.Horizontal;
		chatItemEntryTextGrid.Margin = new Thickness(0, 15, 0, 5);
		chatItemEntryTextGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
		chatItemEntryTextGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRecording", BindingMode.OneWay, inverseBooleanConverter));
		chatItemEntryTextGrid.VerticalOptions = LayoutOptions.EndAndExpand;

		MessageEntry.SetBinding(Entry.TextProperty, new Binding("Message", BindingMode.TwoWay));
		MessageEntry.Placeholder = "Write a message...";
		MessageEntry.HeightRequest = 50;
		MessageEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
		MessageEntry.SetDynamicResource(Grial.EntryProperties.BorderColorProperty, "EntryAndEditorsBorderColor");
		MessageEntry.SetDynamicResource(VisualElement.BackgroundColorProperty, "EntryAndEditorsBackgroundColor");
		MessageEntry.SetValue(Grial.EntryProperties.BorderWidthProperty, 2f);
		MessageEntry.SetValue(Grial.EntryProperties.BorderCornerRadiusProperty, 15f);
		MessageEntry.Triggers.Add(CreateDataTrigger(typeof(Entry), "HasRecordedAudio", "True",
			new Setter { Property = VisualElement.IsEnabledProperty, Value = false },
			new Setter { Property = VisualElement.OpacityProperty, Value = 0.4 }));
		MessageEntry.Triggers.Add(CreateDataTrigger(typeof(Entry), "HasRecordedAudio", "False",
			new Setter { Property = VisualElement.IsEnabledProperty, Value = true },
			new Setter { Property = VisualElement.OpacityProperty, Value = 1d }));
		chatItemEntryTextGrid.Children.Add(MessageEntry);
		entryView.Children.Add(chatItemEntryTextGrid);

		/* Recording bar */
		var chatItemEntry_ToolBarGrid = new StackLayout();
		Grid.SetColumn(chatItemEntry_ToolBarGrid, 1);
		chatItemEntry_ToolBarGrid.Margin = new Thickness(0, 0, 0, 7);
		chatItemEntry_ToolBarGrid.Orientation = StackOrientation.Horizontal;
		chatItemEntry_ToolBarGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRecording"));
		chatItemEntry_ToolBarGrid.VerticalOptions = LayoutOptions.EndAndExpand;
		chatItemEntry_ToolBarGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "BackgroundSecondaryColor");
		chatItemEntry_ToolBarGrid.Padding = new Thickness(10, 0);

		var chatItemEntry_RecordImage = new Image
		{
			Source = ImageSource.FromFile("record_icon.png"),
			WidthRequest = 24,
			HeightRequest = 24,
			VerticalOptions = LayoutOptions.Center,
		};
		chatItemEntry_ToolBarGrid.Children.Add(chatItemEntry_RecordImage);

		var chatItemEntry_TimingLabel = new Label();
		chatItemEntry_TimingLabel.SetBinding(Label.TextProperty, new Binding("RecordingTimeSpan", stringFormat: "{0:hh\\:mm\\:ss}"));
		chatItemEntry_TimingLabel.VerticalOptions = LayoutOptions.Center;
		chatItemEntry_TimingLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
		chatItemEntry_ToolBarGrid.Children.Add(chatItemEntry_TimingLabel);

		var chatItemEntry_StopButton = new Button
		{
			Text = "Stop",
			WidthRequest = 70,
			HeightRequest = 45,
			Margin = new Thickness(0, 0, 15, 0),
			HorizontalOptions = LayoutOptions.EndAndExpand,
			TranslationY = -1,
			VerticalOptions = LayoutOptions.CenterAndExpand,
		};
		chatItemEntry_StopButton.SetBinding(Button.CommandProperty, new Binding("StopRecordingCommand"));
		chatItemEntry_StopButton.Style = recordingStopButtonStyle;
		chatItemEntry_ToolBarGrid.Children.Add(chatItemEntry_StopButton);
		entryView.Children.Add(chatItemEntry_ToolBarGrid);

		/* Recorded audio bar */
		var chatItemEntry_BottomGrid = new StackLayout();
		Grid.SetColumn(chatItemEntry_BottomGrid, 1);
		chatItemEntry_BottomGrid.Orientation = StackOrientation.Horizontal;
		chatItemEntry_BottomGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
		chatItemEntry_BottomGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasRecordedAudio"));
		chatItemEntry_BottomGrid.VerticalOptions = LayoutOptions.CenterAndExpand;
		chatItemEntry_BottomGrid.Padding = new Thickness(10, 0);

		var playPauseImageBtn = new ImageButton();
		playPauseImageBtn.Source = CreateGlyphSource("\ue91b", Colors.Black);
		playPauseImageBtn.SetBinding(ImageButton.CommandProperty, new Binding("PlayPauseAudioCommand"));
		playPauseImageBtn.WidthRequest = 24;
		playPauseImageBtn.HeightRequest = 24;
		playPauseImageBtn.VerticalOptions = LayoutOptions.CenterAndExpand;
		playPauseImageBtn.Triggers.Add(CreateDataTrigger(typeof(ImageButton), "IsPlayingAudio", "True",
			new Setter { Property = ImageButton.SourceProperty, Value = CreateGlyphSource("\ue919", Colors.Black) }));
		playPauseImageBtn.Triggers.Add(CreateDataTrigger(typeof(ImageButton), "IsPlayingAudio", "False",
			new Setter { Property = ImageButton.SourceProperty, Value = CreateGlyphSource("\ue91b", Colors.Black) }));
		chatItemEntry_BottomGrid.Children.Add(playPauseImageBtn);

		var remainingTimeLabel = new Label();
		remainingTimeLabel.SetBinding(Label.TextProperty, new Binding("RemainingTime"));
		remainingTimeLabel.VerticalOptions = LayoutOptions.Center;
		remainingTimeLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
		remainingTimeLabel.FontAttributes = FontAttributes.Bold;
		remainingTimeLabel.WidthRequest = 50;
		remainingTimeLabel.Margin = new Thickness(10, 12, 10, 0);
		chatItemEntry_BottomGrid.Children.Add(remainingTimeLabel);

		var deleteRecordingButton = new Button
		{
			Text = "Delete",
			Margin = new Thickness(20, 12, 15, 0),
			WidthRequest = 70,
			HeightRequest = 42,
			HorizontalOptions = LayoutOptions.EndAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand,
		};
		deleteRecordingButton.SetBinding(Button.CommandProperty, new Binding("DeleteRecordingCommand"));
		deleteRecordingButton.Style = recordingButtonStyle;
		chatItemEntry_BottomGrid.Children.Add(deleteRecordingButton);
		entryView.Children.Add(chatItemEntry_BottomGrid);

		/* Send button */
		var chatItem_SendImage = new ImageButton();
		Grid.SetColumn(chatItem_SendImage, 2);
		chatItem_SendImage.VerticalOptions = LayoutOptions.EndAndExpand;
		chatItem_SendImage.Margin = new Thickness(2, 17);
		chatItem_SendImage.BackgroundColor = Colors.White;
		chatItem_SendImage.SetBinding(VisualElement.IsEnabledProperty, new Binding("CanSendMessage", BindingMode.TwoWay));
		chatItem_SendImage.HorizontalOptions = LayoutOptions.Start;
		chatItem_SendImage.Source = CreateGlyphSource("\ue9e0", Colors.Black);
		chatItem_SendImage.Opacity = 1;
		chatItem_SendImage.SetBinding(ImageButton.CommandProperty, new Binding("SendCommand"));
		chatItem_SendImage.Triggers.Add(CreateDataTrigger(typeof(ImageButton), "CanSendMessage", "False",
			new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 }));
		chatItem_SendImage.Triggers.Add(CreateDataTrigger(typeof(ImageButton), "HasRecordedAudio", "False",
			new Setter { Property = VisualElement.IsVisibleProperty, Value = true }));
		entryView.Children.Add(chatItem_SendImage);

		/* Voice note send button */
		var chatItem_VoiceRecordImg = new ImageButton();
		Grid.SetColumn(chatItem_VoiceRecordImg, 2);
		chatItem_VoiceRecordImg.VerticalOptions = LayoutOptions.EndAndExpand;
		chatItem_VoiceRecordImg.Margin = new Thickness(2, 17);
		chatItem_VoiceRecordImg.IsEnabled = true;
		chatItem_VoiceRecordImg.BackgroundColor = Colors.White;
		chatItem_VoiceRecordImg.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasRecordedAudio"));
		chatItem_VoiceRecordImg.HorizontalOptions = LayoutOptions.Start;
		chatItem_VoiceRecordImg.Source = CreateGlyphSource("\ue9e0", Colors.Black);
		chatItem_VoiceRecordImg.Opacity = 1;
		chatItem_VoiceRecordImg.SetBinding(ImageButton.CommandProperty, new Binding("SendVoiceNoteCommand"));
		entryView.Children.Add(chatItem_VoiceRecordImg);

		CollectionViewGrid.Children.Add(entryView);
		chatPageContentView.Content = CollectionViewGrid;
		ChatPageMainGrid.Children.Add(chatPageContentView);
		Content = ChatPageMainGrid;

		void RegisterElement(string name, Element element)
		{
			nameScope.RegisterName(name, element);
			element.StyleId ??= name;
		}

		BindingBase Translate(string key) =>
			((IMarkupExtension<Binding>)new Grial.TranslateExtension { Key = key }).ProvideValue(null);

		object FindStaticResource(string key)
		{
			if (Resources.TryGetValue(key, out var value))
				return value;
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			throw new global::System.Collections.Generic.KeyNotFoundException($"StaticResource not found for key {key}");
		}

		static Style CreateButtonStyle(Color background)
		{
			var style = new Style(typeof(Button));
			style.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = background });
			style.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Colors.White });
			style.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = 10 });
			style.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.View.MarginProperty, Value = new Thickness(5, 0) });
			return style;
		}

		static FontImageSource CreateGlyphSource(string glyph, Color color)
		{
			var source = new FontImageSource { Glyph = glyph };
			source.SetDynamicResource(FontImageSource.FontFamilyProperty, "GrialIconsFill");
			if (color != null)
				source.Color = color;
			return source;
		}

		static DataTrigger CreateDataTrigger(global::System.Type targetType, string path, string value, params Setter[] setters)
		{
			var trigger = new DataTrigger(targetType) { Binding = new Binding(path), Value = value };
			foreach (var setter in setters)
				trigger.Setters.Add(setter);
			return trigger;
		}
	}
}
