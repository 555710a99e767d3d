/*
 * Holds one customer's range waiver and turns its stored signature into printable form. The
 * signature is kept only as a Base64 string. The SignatureStrokeCollection setter serializes ink
 * strokes into SignatureString, its getter decodes a fresh StrokeCollection from it on every read,
 * and SignatureBitmapStream renders that collection into a BMP stream. SignatureType,
 * CanRegenerateWaiverPDF and CanSmartwaiver are not stored; they are recomputed on each read from
 * SignatureString, SmartwaiverID and SignaturePadDataID. Every stored property raises
 * PropertyChanged through OnPropertyChanged whenever it is set, even when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Resources;
using System.Windows;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer.Interfaces;
using TALLARIO.DataLayer.Validation;
using FenveNor.Services.Core;

namespace TALLARIO.DataLayer
{
    public class RangeWaiver : DataLayerBase, IStandardFields, ICompanyStore
    {
        private int _RangeWaiverID;

        private int _CompanyID;

        private int _StoreID;

        private int _CustomerID;

        private DateTime _DateSigned;

        private int _UpdateUserID;

        private DateTime _UpdateDateTime;

        private bool _Active;

        private int? _SignaturePadDataID;

        private bool _IsForceResign;

        private SignaturePadData _SignaturePadData;

        private Customer _Customer;

        /// <summary>
        /// Returns the key alone, so an unsaved waiver with ID 0 prints as "0".
        /// </summary>
        public override string ToString()
        {
            return RangeWaiverID.ToString();
        }

        //gets the electronic signature strokes and builds a bitmap of them for print
        public Stream SignatureBitmapStream
        {
            // Returns a new MemoryStream on every read, and an empty one of length zero when there
            // are no strokes. After the encoder writes, the stream's position is left at its end,
            // so a reader must seek to 0 before reading the image.
            get
            {
                Stream signatureStream = new MemoryStream();

                // SignatureStrokeCollection decodes SignatureString again on each access, so this
                // block decodes the ink four times: for the null check, the count, the bounds and
                // the draw. None of these calls share one collection.
                if (SignatureStrokeCollection != null && SignatureStrokeCollection.Count > 0)
                {
                    // These bounds serve as both the bitmap size and the offset that moves the
                    // signature to the origin.
                    Rect boundingRect = SignatureStrokeCollection.GetBounds();

                    DrawingVisual drawingVisual = new DrawingVisual();
                    DrawingContext drawingContext = drawingVisual.RenderOpen();
                    // Shifting by the negative top-left corner moves the strokes to the bitmap's
                    // origin. For example, bounds at X=40, Y=25 that are 300 wide and 80 high are
                    // drawn into 0..300 by 0..80; without the shift they would fall partly outside
                    // the 300 by 80 bitmap.
                    drawingContext.PushTransform(new TranslateTransform(-boundingRect.X, -boundingRect.Y));
                    // The white fill is drawn after the transform is pushed, so it lands at the
                    // origin too and covers the whole bitmap. Without it, the area around the
                    // strokes stays transparent.
                    drawingContext.DrawRectangle(System.Windows.Media.Brushes.White, null, boundingRect);
                    SignatureStrokeCollection.Draw(drawingContext);
                    // The drawing content is only committed to the visual when the context is
                    // closed, so this must come before Render.
                    drawingContext.Close();

                    // At 96 DPI one device-independent unit is one pixel. The int casts truncate,
                    // so a signature 300.8 units wide gives a 300-pixel bitmap.
                    var output = new RenderTargetBitmap((int)boundingRect.Width, (int)boundingRect.Height, 96.0d, 96.0d, System.Windows.Media.PixelFormats.Default);
                    output.Render(drawingVisual);

                    System.Windows.Media.Imaging.BitmapEncoder bitmap = null;
                    bitmap = new System.Windows.Media.Imaging.BmpBitmapEncoder();
                    if (bitmap != null)
                    {
                        bitmap.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(output));
                    }
                    bitmap.Save(signatureStream);
                }

                return signatureStream;
            }
        }

        public StrokeCollection SignatureStrokeCollection
        {
            get
            {
                StrokeCollection retVal;

                try
                {
                    // The setter's Base64 text contains line breaks, and Convert.FromBase64String
                    // ignores that whitespace, so the round trip still decodes.
                    byte[] bytAttachedFile = Convert.FromBase64String(SignatureString);
                    using (MemoryStream mem = new MemoryStream())
                    {
                        mem.Write(bytAttachedFile, 0, bytAttachedFile.Length);
                        mem.Position = 0;
                        // The StrokeCollection constructor reads ink serialized format from the
                        // current stream position, which is why the position is reset to 0 after
                        // writing.
                        retVal = new StrokeCollection(mem);
                    }

                }
                //This may fail if the data isn't a valid ink stroke stream,
                //in which case an empty collection is used.
                catch (Exception e)
                {
                    // The failure is logged and not rethrown, so callers always get a collection,
                    // and the bitmap code then sees zero strokes.
                    Axis.Shared.Common.Logging.LogManager.WriteException(e, "Exception Occurred:");
                    retVal = new System.Windows.Ink.StrokeCollection();
                }
                return retVal;
            }
            set
            {
                // An empty collection clears SignatureString instead of storing empty ink, which
                // makes SignatureType fall back to the SmartWaiver or hard-copy result.
                if (value.Count > 0)
                {
                    using (MemoryStream mem = new MemoryStream())
                    {
                        value.Save(mem);
                        byte[] bytAttachedFile = mem.ToArray();
                        SignatureString = Convert.ToBase64String(bytAttachedFile, Base64FormattingOptions.InsertLineBreaks);
                    }
                }
                else
                {
                    SignatureString = string.Empty;
                }
            }
        }

        /// <summary>
        /// The checks run in a fixed priority. A waiver with both a signature string and a
        /// SmartwaiverID reports "Electronic"; "Hard Copy" is returned only when both are null or
        /// empty.
        /// </summary>
        public string SignatureType
        {
            get
            {
                if (!String.IsNullOrEmpty(this.SignatureString))
                {
                    return "Electronic";
                }
                else if (!String.IsNullOrEmpty(this.SmartwaiverID))
                {
                    return "SmartWaiver";
                }
                else
                {
                    return "Hard Copy";
                }
            }
        }

        /// <summary>
        /// True only when there is both a stored electronic signature and a SignaturePadDataID
        /// value; either one alone is not enough.
        /// </summary>
        public bool CanRegenerateWaiverPDF
        {
            get
            {
                bool hasElectronicWavier = !string.IsNullOrEmpty(this.SignatureString);
                bool hasSignaturePadData = this.SignaturePadDataID.HasValue;

                return hasElectronicWavier && hasSignaturePadData;
            }
        }

        public bool CanSmartwaiver
        {
            get
            {
                return !string.IsNullOrEmpty(this.SmartwaiverID);
            }
        }

        /// <summary>
        /// These start as empty strings rather than null, so a new waiver reports "Hard Copy" and
        /// CanSmartwaiver is false until they are set.
        /// </summary>
        private string _SignatureString = string.Empty;

        private string _UpdateMachineName = string.Empty;

        private string _SmartwaiverID = string.Empty;

        /// <summary>
        /// RangeWaiver constructor
        /// </summary>
        public RangeWaiver()
        {
        }

        // This event is triggered when a property is changed.
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously after the field has been assigned, so they see the new value.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        public int RangeWaiverID
        {
            get { return _RangeWaiverID; }
            set
            {
                _RangeWaiverID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeWaiverID"));
            }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        public int CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }
        public DateTime DateSigned
        {
            get { return _DateSigned; }
            set
            {
                _DateSigned = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DateSigned"));
            }
        }
        public string SignatureString
        {
            get { return _SignatureString; }
            set
            {
                _SignatureString = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SignatureString"));
            }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        /// <summary>
        /// Nullable because a waiver may have no pad data; CanRegenerateWaiverPDF needs this to
        /// have a value.
        /// </summary>
        public int? SignaturePadDataID
        {
            get { return _SignaturePadDataID; }
            set
            {
                _SignaturePadDataID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SignaturePadDataID"));
            }
        }
        public string SmartwaiverID
        {
            get { return _SmartwaiverID; }
            set
            {
                _SmartwaiverID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SmartwaiverID"));
            }
        }
        public bool IsForceResign
        {
            get { return _IsForceResign; }
            set
            {
                _IsForceResign = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsForceResign"));
            }
        }
        public virtual SignaturePadData SignaturePadData
        {
            get { return _SignaturePadData; }
            set
            {
                _SignaturePadData = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SignaturePadData"));
            }
        }
        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }
    }
}
