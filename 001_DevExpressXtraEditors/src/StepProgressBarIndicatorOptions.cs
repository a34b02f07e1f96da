/*
 * Holds the indicator settings for a step progress bar item: its diameter, draw modes for the
 * active and inactive states, an image auto-fit flag, and a pair of state images. Each setter
 * ignores an unchanged value and otherwise calls OnPropertiesChanged. Changes to the image
 * collection reach OnPropertiesChanged through its Changed event. Combine overlays another
 * instance, copying only values that differ from their defaults, so one level of settings can
 * override another.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors {
    public class StepProgressBarIndicatorOptions : StepProgressBarOptionsBase {
        int width;
        StepProgressBarImageOptionsCollection imageOptions;
        IndicatorDrawMode activeStateDrawMode;
        IndicatorDrawMode inactiveStateDrawMode;
        DefaultBoolean autoFitImage;

        /// <summary>
        /// The Changed subscription made here is removed in Dispose before the collection is
        /// disposed.
        /// </summary>
        internal StepProgressBarIndicatorOptions(IStepProgressBarItemOptionsOwner owner, bool isNeedCallChanged) : base(owner, isNeedCallChanged) {
            this.width = 0;
            imageOptions = CreateIndicatorImageOptions();
            ImageOptions.Changed += OnImageOptionsChanged;
            this.activeStateDrawMode = IndicatorDrawMode.Default;
            this.inactiveStateDrawMode = IndicatorDrawMode.Default;
            this.autoFitImage = DefaultBoolean.Default;
        }

        /// <summary>
        /// Zero is the default and, in Combine, counts as not set, so a source with Width 0 never
        /// overrides a target.
        /// </summary>
        [DefaultValue(0), DXCategory(CategoryName.Layout), Description("Gets or sets the item indicator diameter."), Localizable(true)]
        public int Width {
            get { return width; }
            set {
                if(Width == value) return;
                width = value;
                OnPropertiesChanged();
            }
        }

        [DefaultValue(IndicatorDrawMode.Default), DXCategory(CategoryName.Appearance), Description("Gets or sets the indicator draw mode. This mode is in effect when the item is in the Active state."), Localizable(true)]
        public IndicatorDrawMode ActiveStateDrawMode {
            get { return activeStateDrawMode; }
            set {
                if(ActiveStateDrawMode == value) return;
                activeStateDrawMode = value;
                OnPropertiesChanged();
            }
        }

        [DefaultValue(IndicatorDrawMode.Default), DXCategory(CategoryName.Appearance), Description("Gets or sets the indicator draw mode. This mode is in effect when the item is in the Inactive state."), Localizable(true)]
        public IndicatorDrawMode InactiveStateDrawMode {
            get { return inactiveStateDrawMode; }
            set {
                if(InactiveStateDrawMode == value) return;
                inactiveStateDrawMode = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// Hidden from the designer and not serialized. AutoCropImage below exposes the same value
        /// under a visible name, so both properties read and write one field.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(DefaultBoolean.Default), DXCategory(CategoryName.Appearance), Description("Gets or sets whether transparent pixels around the indicator’s image are trimmed.")]
        public DefaultBoolean AutoFitImage {
            get { return autoFitImage; }
            set {
                if (AutoFitImage == value) return;
                autoFitImage = value;
                OnPropertiesChanged();
            }
        }

        [DefaultValue(DefaultBoolean.Default), DXCategory(CategoryName.Appearance), Description("")]
        public DefaultBoolean AutoCropImage { get { return AutoFitImage; } set { AutoFitImage = value; } }

        /// <summary>
        /// Image options merge first, then each scalar is copied only when the source holds a
        /// non-default value. Example: a source with Width 24 and ActiveStateDrawMode Default sets
        /// Width to 24 and leaves this instance's ActiveStateDrawMode as it was. Each copy goes
        /// through its setter, so a real change calls OnPropertiesChanged.
        /// </summary>
        internal void Combine(StepProgressBarIndicatorOptions source) {
            ImageOptions.Combine(source.ImageOptions);
            if(source.Width != 0)
                Width = source.Width;
            if(source.ActiveStateDrawMode != IndicatorDrawMode.Default)
                ActiveStateDrawMode = source.ActiveStateDrawMode;
            if(source.InactiveStateDrawMode != IndicatorDrawMode.Default)
                InactiveStateDrawMode = source.InactiveStateDrawMode;
            if(source.AutoFitImage != DefaultBoolean.Default)
                AutoFitImage = source.AutoFitImage;
        }

        internal void SetDpiScaleFactor(float scaleFactor) {
            ImageOptions.SetDpiScaleFactor(scaleFactor);
        }

        /// <summary>
        /// Passes through to the active-state half of the collection; it is serialized by content,
        /// so its settings persist even though it has no setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DXCategory(CategoryName.Appearance), Description("Gets or sets the indicator image. This image is displayed only when the item is in the Active state."), Localizable(true)]
        public ImageListImageOptions ActiveStateImageOptions { get { return ImageOptions.ActiveStateImageOptions; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DXCategory(CategoryName.Appearance), Description("Gets or sets the indicator image. This image is displayed only when the item is inactive."), Localizable(true)]
        public ImageListImageOptions InactiveStateImageOptions { get { return ImageOptions.InactiveStateImageOptions; } }

        internal StepProgressBarImageOptionsCollection ImageOptions { get { return imageOptions; } }

        StepProgressBarImageOptionsCollection CreateIndicatorImageOptions() {
            return new StepProgressBarImageOptionsCollection(Owner);
        }

        /// <summary>
        /// Forwards any image change as a property change of these options.
        /// </summary>
        void OnImageOptionsChanged(object sender, EventArgs e) {
            OnPropertiesChanged();
        }

        /// <summary>
        /// The field is set to null after disposal, so a repeated call skips this block.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(imageOptions != null) {
                    ImageOptions.Changed -= OnImageOptionsChanged;
                    imageOptions.Dispose();
                    imageOptions = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
