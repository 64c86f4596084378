using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using System.Threading.Tasks;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    /// <summary>
    /// A button that toggles between two states.
    /// </summary>
    /// <remarks>
    /// The toggle has two states: On and Off.
    /// The value of the <see cref="Value"/> parameter is <see langword="true"/> when in the On state.
    /// </remarks>
    public class ToggleButton : ComponentBase
    {
        /// <summary>
        /// No RenderStyle is passed, so DxButton uses its own default. The On and Off states differ
        /// only in style mode and icon.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<DxButton>(0);
            // The click goes through OnClickPrivate, which flips Value. No click callback is
            // exposed to callers.
            __builder.AddComponentParameter(1, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickPrivate));
            __builder.AddComponentParameter(2, "CssClass", CssClass);
            __builder.AddComponentParameter(3, "Enabled", Enabled);
            __builder.AddComponentParameter(4, "IconCssClass", CurrentIconCssClass);
            __builder.AddComponentParameter(5, "RenderStyleMode", CurrentRenderStyleMode);
            __builder.AddComponentParameter(6, "SizeMode", SizeMode);
            __builder.AddComponentParameter(7, "Text", Text);
            __builder.AddComponentParameter(8, "title", Tooltip);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Gets or sets the CSS class name (or names) applied to the button.
        /// </summary>
        /// <value>The CSS class name (or names).</value>
        [Parameter]
        public string CssClass { get; set; }

        /// <summary>
        /// Gets or sets whether the button is enabled.
        /// </summary>
        /// <value>
        /// <see langword="true"/> when the button is enabled; otherwise, <see langword="false"/>.
        /// <para>The default value is <see langword="true"/>.</para>
        /// </value>
        [Parameter]
        [DefaultValue(true)]
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Gets or sets the button’s display size.
        /// </summary>
        /// <value> A <see cref="DevExpress.Blazor.SizeMode">SizeMode</see> enumeration value that specifies the button’s display size.
        /// <para>The <see langword="null"/> value leaves this setting at its default value.</para>
        /// <para>The default is <see langword="null"/>.</para>
        /// </value>
        [Parameter]
        [DefaultValue(null)]
        public DevExpress.Blazor.SizeMode? SizeMode { get; set; }

        /// <summary>
        /// Gets or sets text that is specified between the button’s opening and closing tags.
        /// </summary>
        /// <value> A text to display within a button’s markup. The default is <see langword="null" />.</value>
        [Parameter]
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets tooltip text that is rendered as part of the button's title attribute.
        /// </summary>
        /// <value>The tooltip text. The default value is <see langword="null" />.</value>
        [Parameter]
        public string Tooltip { get; set; }

        /// <summary>
        /// Gets or sets if the <see cref="ToggleButton"/> is in its On state and <see langword="false"/> when it is in the Off state.
        /// </summary>
        /// <value>
        /// <see langword="true"/> when the toggle button is in the On state; otherwise, <see langword="false"/>.
        /// <para>The default value is <see langword="false"/>.</para>
        /// </value>
        [Parameter]
        public bool Value { get; set; }

        /// <summary>
        /// An event called when the value has changed.
        /// </summary>
        [Parameter]
        public EventCallback<bool> ValueChanged { get; set; }

        /// <summary>
        /// Gets or sets a CSS class name that is appended to displayed icons when the <see cref="ToggleButton"/> is in its Off state.
        /// </summary>
        /// <value>
        /// A CSS class name that is appended to displayed icons when the <see cref="ToggleButton"/> is in its Off state.
        /// The default value is <see langword="null" />.
        /// </value>
        [Parameter]
        public string ValueFalseIconCssClass { get; set; }

        /// <summary>
        /// Gets or sets a CSS class name that is appended to displayed icons when the <see cref="ToggleButton"/> is in its On state.
        /// </summary>
        /// <value>
        /// A CSS class name that is appended to displayed icons when the <see cref="ToggleButton"/> is in its On state.
        /// The default value is <see langword="null" />.
        /// </value>
        [Parameter]
        public string ValueTrueIconCssClass { get; set; }

        /// <summary>
        /// Picks the icon for the current state. A null class for a state renders no icon class in
        /// that state.
        /// </summary>
        private string CurrentIconCssClass
        {
            get
            {
                if (!Value)
                {
                    return ValueFalseIconCssClass;
                }
                return ValueTrueIconCssClass;
            }
        }

        /// <summary>
        /// Off renders as Outline and On renders as Contained, so the fill shows the state.
        /// </summary>
        private ButtonRenderStyleMode CurrentRenderStyleMode
        {
            get
            {
                if (!Value)
                {
                    return ButtonRenderStyleMode.Outline;
                }
                return ButtonRenderStyleMode.Contained;
            }
        }

        /// <summary>
        /// Value is flipped locally before notifying. Without a bound ValueChanged, the new state
        /// lasts only until the parent re-renders and passes Value again.
        /// </summary>
        private async Task OnClickPrivate(MouseEventArgs args)
        {
            Value = !Value;
            if (ValueChanged.HasDelegate)
            {
                // Sends the already flipped value, so a handler receives the new state.
                await ValueChanged.InvokeAsync(Value);
            }
        }
    }
}
