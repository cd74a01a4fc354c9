/*
 * Part of the partial class _cda_. It loads a document file into an XmlReader and provides typed
 * helpers that read attributes from that reader's current node. A file is read as plain XML when
 * its first line starts with "<?xml". Otherwise it is read as a GZip stream, which first goes
 * through a Rijndael decryptor when a password is set and the file begins with the header bytes in
 * _c5b_._f1031_. OpenFile first tries ReadFileData to inflate the whole content into memory for
 * OpenReader, and falls back to streaming straight from the file. Every Get helper reads from the
 * shared input field, so a reader must be opened before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.IO;
using System.Text;
using System.Xml;
using System.Security.Cryptography;


namespace GalriVia {
public partial class  _cda_{
  /// <summary>
  /// These strings serve as element and attribute names, and some also as attribute values. For
  /// example, GetDomain compares an attribute's text against TagPneumatic, TagHydraulic and the
  /// other domain tags with exact, case-sensitive equality.
  /// </summary>
  internal const string TagProgStrings = "prog-strings";
  internal const string TagDkiLangStrings =  "dki-lang-strings"     ;
  internal const string TagSymStrings =  "sym-strings"          ;
  internal const string TagLangIds =  "lang-ids"             ;
  internal const string TagTrue =  "true"                 ;
  internal const string TagFalse =  "false"                ;
  internal const string TagSolid =  "solid"                ;
  internal const string TagDot =  "dot"                  ;
  internal const string TagDash =  "dash"                 ;
  internal const string TagDashDot =  "dashdot"              ;
  internal const string TagRegular =  "regular"              ;
  internal const string TagBold =  "bold"                 ;
  internal const string TagItalic =  "italic"               ;
  internal const string TagStrikeout =  "strikeout"            ;
  internal const string TagUnderline =  "underline"            ;
  internal const string TagAnchor =  "anchor"               ;
  internal const string TagPosition =  "position"             ;
  internal const string TagLeft =  "left"                 ;
  internal const string TagCenter =  "center"               ;
  internal const string TagRight =  "right"                ;
  internal const string TagTop =  "top"                  ;
  internal const string TagBaseline =  "baseline"             ;
  internal const string TagBottom =  "bottom"               ;
  internal const string TagPneumatic =  "pneumatic"            ;
  internal const string TagHydraulic =  "hydraulic"            ;
  internal const string TagFluidic =  "fluidic"              ;
  internal const string TagElectric =  "electric"             ;
  internal const string TagElectricLabel =  "electric-label"       ;
  internal const string TagDigital =  "digital"              ;
  internal const string TagMechanical =  "mechanical"           ;
  internal const string TagUserDefined =  "user-defined"         ;
  internal const string TagDesignationFormatStrings =  "designation-format-strings";
  internal const string TagCrossReference =  "cross-reference"      ;
  internal const string TagFormatString =  "format-string"        ;
  internal const string TagNone =  "none"                 ;
  internal const string TagIndividual =  "individual"           ;
  internal const string TagAll =  "all"                  ;
  internal const string TagArrow1 =  "arrow1"               ;
  internal const string TagArrow2 =  "arrow2"               ;
  internal const string TagArrow3 =  "arrow3"               ;
  internal const string TagOrtho0 =  "ortho0"               ;
  internal const string TagOrtho1 =  "ortho1"               ;
  internal const string TagOrtho2 =  "ortho2"               ;
  internal const string TagLine =  "line"                 ;
  internal const string TagSmall =  "small"                ;
  internal const string TagX1 =  "x1"                   ;
  internal const string TagY1 =  "y1"                   ;
  internal const string TagX2 =  "x2"                   
;  internal const string TagY2 =  "y2"                   ;
  internal const string TagPenWidth =  "pen-width"            ;
  internal const string TagColor =  "color"                ;
  internal const string TagGridColor =  "grid-color"           ;
  internal const string TagStyle =  "style"                ;
  internal const string TagStartCap =  "start-cap"            ;
  internal const string TagEndCap =  "end-cap"              ;
  internal const string TagRect =  "rect"                 ;
  internal const string TagWidth =  "width"                ;
  internal const string TagHeight =  "height"               ;
  internal const string TagFillColor =  "fill-color"           ;
  internal const string TagColorDepth =  "color-depth"          ;
  internal const string TagHeaderFillColor =  "header-fill-color"    ;
  internal const string TagCircle =  "circle"               ;
  internal const string TagMarker =  "marker"               ;
  internal const string TagCx =  "cx"                   ;
  internal const string TagCy =  "cy"                   ;
  internal const string TagR =  "r"                    ;
  internal const string TagArc =  "arc"                  ;
  internal const string TagStart =  "start"                ;
  internal const string TagEnd =  "end"                  ;
  internal const string TagEllipse =  "ellipse"              ;
  internal const string TagRx =  "rx"                   ;
  internal const string TagRy =  "ry"                   ;
  internal const string TagRotation =  "rotation"             ;
  internal const string TagEllipseArc =  "ellipse-arc"          ;
  internal const string TagPolyline =  "polyline"             ;
  internal const string TagPoints =  "points"               ;
  internal const string TagText =  "text"                 ;
  internal const string TagTextId =  "text-id"              ;
  internal const string TagFont =  "font"                 ;
  internal const string TagArial =  "Arial"                ;
  internal const string TagHAlign =  "halign"               ;
  internal const string TagVAlign =  "valign"               ;
  internal const string TagStretch =  "stretch"              ;
  internal const string TagConnector =  "connector"            ;
  internal const string TagComponent =  "component"            ;
  internal const string TagQuantity =  "quantity"             ;
  internal const string TagDialogColumn =  "dialog-column"        ;
  internal const string TagTextBox =  "text-box"             ;
  internal const string TagGroup =  "group"                ;
  internal const string TagMacro =  "macro"                ;
  internal const string TagType =  "type"                 ;
  internal const string TagSymbolSpecification =  "symbol-specification" ;
  internal const string TagUnplacedSymbolsMap =  "unplaced-symbols-map" ;
  internal const string TagRequiredSymbol =  "required-symbol"      ;
  internal const string TagContactImageMap =  "contact-image-map"    ;
  internal const string TagContact =  "contact"              ;
  internal const string TagContactSymbol =  "contact-symbol"       ;
  internal const string TagPin1 =  "pin1"                 ;
  internal const string TagPin2 =  "pin2"                 ;
  internal const string TagPin3 =  "pin3"                 ;
  internal const string TagLevel =  "level"                ;
  internal const string TagProcessId =  "process-id"           ;
  internal const string TagPreviewImages =  "preview-images"       ;
  internal const string TagLabel =  "label"                ;
  internal const string TagDefault =  "default"              ;
  internal const string TagRefX =  "ref-x"                ;
  internal const string TagRefY =  "ref-y"                ;
  internal const string TagScaleX =  "scale-x"              ;
  internal const string TagScaleY =  "scale-y"              ;
  internal const string TagOffsetX =  "offset-x"             ;
  internal const string TagOffsetY =  "offset-y"             ;
  internal const string TagSymbolLayer =  "symbol-layer"         ;
  internal const string TagSymbolGraphics =  "symbol-graphics"      ;
  internal const string TagSymbolRef =  "symbol-ref"           ;
  internal const string TagLineRef =  "line-ref"             ;
  internal const string TagLinkRefs =  "link-refs"            ;
  internal const string TagCircuitObjects =  "circuit-objects"      ;
  internal const string TagGlobalObjects =  "global-objects"       ;
  internal const string TagEvviVan =  "evvivan"           ;
  internal const string TagEvviVan2 =  "evvivan2"          ;
  internal const string TagCreator =  "creator"              ;
  internal const string TagVersion =  "version"              ;
  internal const string TagFileId =  "file-id"              ;
  internal const string TagSection =  "section"              ;
  internal const string TagSymbol =  "symbol"               ;
  internal const string TagImg =  "img"                  ;
  internal const string TagSrc =  "src"                  ;
  internal const string TagDest =  "dest"                 ;
  internal const string TagSymbolIndex =  "symbol-index"         ;
  internal const string TagLayerIndex =  "layer-index"          ;
  internal const string TagSingleSymbolIndex =  "single-symbol-index"  ;
  internal const string TagSymbolKitIndex =  "symbol-kit-index"     ;
  internal const string TagLayerConfigurationIndex =  "layer-configuration-index";
  internal const string TagExportConfigurationIndex =  "export-configuration-index";
  internal const string TagLayers =  "layers"               ;
  internal const string TagSingleSymbols =  "single-symbols"       ;
  internal const string TagSymbolKits =  "symbol-kits"          ;
  internal const string TagKeywords =  "keywords"             ;
  internal const string TagLink =  "link"                 ;
  internal const string TagCable =  "cable"                ;
  internal const string TagDbSrc =  "db-src"               ;
  internal const string TagParentObject =  "parent-object"        ;
  internal const string TagParentRef =  "parent-ref"           ;

  /// <summary>
  /// Exposes the clipboard-data tag through a private property, so it reads the same constant as
  /// TagClipboardData.
  /// </summary>
  private string ClipboardDataName { get { return TagClipboardData; } }
  internal const string TagClipboardData =  "clipboard-data"       ;
  internal const string TagIdent =  "ident"                ;
  internal const string TagInternalId =  "internal-ID"          ;
  internal const string TagUserIdent =  "user-ident"           ;
  internal const string TagObjectRef =  "object-ref"           ;
  internal const string TagDisplayRef =  "display-ref"          ;
  internal const string TagConRef =  "con-ref"              ;
  internal const string TagConnect =  "connect"              ;
  internal const string TagCon1 =  "con1"                 ;
  internal const string TagCon2 =  "con2"                 ;
  internal const string TagLibraryClasses =  "library-classes"      ;
  internal const string TagClass =  "class"                ;
  internal const string TagMoName =  "mo-name"              ;
  internal const string TagParameter =  "parameter"            ;
  internal const string TagAttribute =  "attribute"            ;
  internal const string TagAttributes =  "attributes"           ;
  internal const string TagValue =  "value"                ;
  internal const string TagMin =  "min"                  ;
  internal const string TagMax =  "max"                  ;
  internal const string TagMaxLines =  "max-lines"            ;
  internal const string TagState =  "state"                ;
  internal const string TagDiscrete =  "discrete"             ;
  internal const string TagAlias =  "alias"                ;
  internal const string TagName =  "name"                 ;
  internal const string TagDomain =  "domain"               ;
  internal const string TagOutputType =  "output-type"          ;
  internal const string TagCompatOutputs =  "compat-outputs"       ;
  internal const string TagDkiData =  "dki-data"             ;
  internal const string TagUserData =  "user-data"            ;
  internal const string TagPartNumber =  "part-number"          ;
  internal const string TagSymbolName =  "symbol-name"          ;
  internal const string TagDesignation =  "designation"          ;
  internal const string TagSuppressInherited =  "suppress-inherited"   ;
  internal const string TagDetailedDesignation =  "detailed-designation" ;
  internal const string TagInstallationId =  "installation-id"      ;
  internal const string TagCircuitId =  "circuit-id"           ;
  internal const string TagComponentId =  "component-id"         ;
  internal const string TagLocationId =  "location-id"          ;
  internal const string TagDesignatingSystem =  "designating-system"   ;
  internal const string TagPrefix =  "prefix"               ;
  internal const string TagPostfix =  "postfix"              ;
  internal const string TagClassificationData =  "classification-data"  ;
  internal const string TagIsSecondaryElement =  "is-secondary-element" ;
  internal const string TagIsContactActuator =  "is-contact-actuator"  ;
  internal const string TagDesignationPos =  "designation-pos"      ;
  internal const string TagCompType =  "comp-type"            ;
  internal const string TagLinkProps =  "link-props"           ;
  internal const string TagInheritDesignation =  "inherit-designation"  ;
  internal const string TagDescription =  "description"          ;
  internal const string TagCircuits =  "circuits"             ;
  internal const string TagFile =  "file"                 ;
  internal const string TagFileRef =  "file-ref"             ;
  internal const string TagCount =  "count"                ;
  internal const string TagTotalCount =  "total-count"          ;
  internal const string TagDrawingFrame =  "drawing-frame"        ;
  internal const string TagPageDivision =  "page-division"        ;
  internal const string TagColTabStops =  "col-tab-stops"        ;
  internal const string TagColDescriptions =  "col-descriptions"     ;
  internal const string TagRowTabStops =  "row-tab-stops"        ;
  internal const string TagRowDescriptions =  "row-descriptions"     ;
  internal const string TagProperties =  "properties"           ;
  internal const string TagIsLink =  "is-link"              ;
  internal const string TagIsPcs =  "is-pcs"               ;
  internal const string TagSubsetId =  "subset-id"            ;
  internal const string TagFrame =  "frame"                ;
  internal const string TagComment =  "comment"              ;
  internal const string TagInherit =  "inherit"              ;
  internal const string TagFrameFluidic =  "frame-fluidic"        ;
  internal const string TagFrameElectric =  "frame-electric"       ;
  internal const string TagFrameUserDefined =  "frame-user-defined"   ;
  internal const string TagFrameFreeInput =  "frame-free-input"     ;
  internal const string TagDrawingLayers =  "drawing-layers"       ;
  internal const string TagDrawingLayer =  "drawing-layer"        ;
  internal const string TagLayerRef =  "layer-ref"            ;
  internal const string TagEditable =  "editable"             ;
  internal const string TagVisible =  "visible"              ;
  internal const string TagSelected =  "selected"             ;
  internal const string TagSelectedSegment =  "selected-segment"     ;
  internal const string TagPreserveLayer =  "preserve-layer"       ;
  internal const string TagPropertySet =  "property-set"         ;
  internal const string TagPropertySets =  "property-sets"        ;
  internal const string TagExportConfiguration =  "export-configuration" ;
  internal const string TagExportConfigurations =  "export-configurations";
  internal const string TagLayerConfigurations =  "layer-configurations" ;
  internal const string TagConfiguration =  "configuration"        ;
  internal const string TagSettings =  "settings"             ;
  internal const string TagTerminalAssignmentDiagram =  "terminal-assignment-diagram";
  internal const string TagSwitchingElementsTable =  "switching-elements-table";
  internal const string TagTextMapping =  "text-mapping"         ;
  internal const string TagPartsList =  "parts-list"           ;
  internal const string TagTable =  "table"                ;
  internal const string TagIsTable =  "is-table"             ;
  internal const string TagListHidden =  "list-hidden"          ;
  internal const string TagFuncDiag =  "func-diag"            ;
  internal const string TagDimension =  "dimension"            ;
  internal const string TagTerminal =  "terminal"             ;
  internal const string TagTermRef =  "term-ref"             ;
  internal const string TagTermStripRef =  "term-strip-ref"       ;
  internal const string TagTerminalData =  "terminal-data"        ;
  internal const string TagTerminalStrip =  "terminal-strip"       ;
  internal const string TagTerminalStripData =  "terminal-strip-data"  ;
  internal const string TagCableBundle =  "cable-bundle"         ;
  internal const string TagCableBundleData =  "cable-bundle-data"    ;
  internal const string TagCableRef =  "cable-ref"            ;
  internal const string TagCableData =  "cable-data"           ;
  internal const string TagCableMap =  "cable-map"            ;
  internal const string TagCableList =  "cable-list"           ;
  internal const string TagWire =  "wire"                 ;
  internal const string TagWires =  "wires"                ;
  internal const string TagWireRef =  "wire-ref"             ;
  internal const string TagWireData =  "wire-data"            ;
  internal const string TagMode =  "mode"                 ;
  internal const string TagListAll =  "list-all"             ;
  internal const string TagListSelected =  "list-selected"        ;
  internal const string TagListDesignation =  "list-designation"     ;
  internal const string TagTerminator =  "terminator"           ;
  internal const string TagBlindPlug =  "blind-plug"           ;
  internal const string TagExhaust =  "exhaust"              ;
  internal const string TagSilencer =  "silencer"             ;
  internal const string TagDisplayOptions =  "display-options"      ;
  internal const string TagDefaultView =  "default-view"         ;
  internal const string TagEventHandlers =  "event-handlers"       ;
  internal const string TagEvent =  "event"                ;
  internal const string TagLeftMouseClick =  "left-mouse-click"     ;
  internal const string TagLeftMouseDblClick =  "left-mouse-dbl-click" ;
  internal const string TagRightMouseClick =  "right-mouse-click"    ;
  internal const string TagRightMouseDblClick =  "right-mouse-dbl-click";
  internal const string TagMouseOver =  "mouse-over"           ;
  internal const string TagGotoObject =  "goto-object"          ;
  internal const string TagGotoPage =  "goto-page"            ;
  internal const string TagObjectProperties =  "object-properties"    ;
  internal const string TagPageProperties =  "page-properties"      ;
  internal const string TagDisplayToolTip =  "display-tool-tip"     ;
  internal const string TagDisplaySwitchingElements =  "display-switching-elements";
  internal const string TagDisplayConnectorDescriptions =  "display-connector-descriptions";
  internal const string TagPageRef =  "page-ref"             ;
  internal const string TagPageNumber =  "page-number"          ;
  internal const string TagAction =  "action"               ;
  internal const string TagDiagramData =  "diagram-data"         ;
  internal const string TagBinaryData =  "binary-data"          ;
  internal const string TagBinaryRef =  "binary-ref"           ;
  internal const string TagBinary =  "binary"               ;
  internal const string TagBin =  "bin"                  ;
  internal const string TagSize =  "size"                 ;
  internal const string TagBase64 =  "base64"               ;
  internal const string TagBinHex =  "binhex"               ;
  internal const string TagDrawingSize =  "drawing-size"         ;
  internal const string TagUnit =  "unit"                 ;
  internal const string TagLandscape =  "landscape"            ;
  internal const string TagAutoSize =  "auto-size"            ;
  internal const string TagAutoWrap =  "auto-wrap"            ;
  internal const string TagListPrice =  "list-price"           ;
  internal const string TagItem =  "item"                 ;
  internal const string TagPackingUnit =  "packing-unit"         ;
  internal const string TagXdki =  "xdki"                 ;
  internal const string TagLanguage =  "language"             ;
  internal const string TagCustomLanguage =  "custom-language"      ;
  internal const string TagTranslationTable =  "translation-table"    ;
  internal const string TagXPrice =  "x-price"              ;
  internal const string TagXMin =  "x-min"                ;
  internal const string TagXMax =  "x-max"                ;
  internal const string TagXStep =  "x-step"               ;
  internal const string TagXName =  "x-name"               ;
  internal const string TagXUnit =  "x-unit"               ;
  internal const string TagZLocation =  "z-location"           ;
  internal const string TagForeground =  "foreground"           ;
  internal const string TagBackground =  "background"           ;
  internal const string TagSymbols =  "symbols"              ;
  internal const string TagAccumulatedList =  "accumulated-list"     ;
  internal const string TagSortMode =  "sort-mode"            ;
  internal const string TagNumber =  "number"               ;
  internal const string TagReferenceLabel =  "reference-label"      ;
  internal const string TagDisplayBackRef =  "display-back-ref"     ;
  internal const string TagDisplayRefLocation =  "display-ref-location" ;
  internal const string TagSortedColumn =  "sorted-column"        ;
  internal const string TagSortOrder =  "sort-order"           ;
  internal const string TagDescending =  "descending"           ;
  internal const string TagPicName =  "pic-name"             ;
  internal const string TagPageHeader =  "page-header"          ;
  internal const string TagLineSpace =  "line-space"           ;
  internal const string TagCellSpace =  "cell-space"           ;
  internal const string TagRepeatHeader =  "repeat-header"        ;
  internal const string TagBasicLength =  "basic-length"         ;
  internal const string TagBasicUnitScale =  "basic-unit-scale"     ;
  internal const string TagM =  "M"                    ;
  internal const string TagMaintainAspect =  "maintain-aspect"      ;
  internal const string TagManualAspect =  "manual-aspect"        ;
  internal const string TagManualAspectW2H =  "manual-aspect-w2h"    ;
  internal const string TagScalePercent =  "scale-percent"        ;
  internal const string TagScalePixel =  "scale-pixel"          ;
  internal const string TagScaleMm =  "scale-mm"             ;
  internal const string TagStrainLineCaps =  "strain-line-caps"     ;
  internal const string TagStrainText =  "strain-text"          ;
  internal const string TagRoundLineEnds =  "round-line-ends"      ;
  internal const string TagOverrideTextSettings =  "override-text-settings";
  internal const string TagOverrideLineSettings =  "override-line-settings";
  internal const string TagShortConnectorPins =  "short-connector-pins" ;
  internal const string TagTransparentBg =  "transparent-bg"       ;
  internal const string TagPixelW =  "pixel-w"              ;
  internal const string TagPixelH =  "pixel-h"              ;
  internal const string TagMmW =  "mm-w"                 ;
  internal const string TagMmH =  "mm-h"                 ;
  internal const string TagResolution =  "resolution"           ;
  internal const string TagExportFormats =  "export-formats"       ;
  internal const string TagExportConD =  "export_con_d"         ;
  internal const string TagExportConE =  "export_con_e"         ;
  internal const string TagExportConP =  "export_con_p"         ;
  internal const string TagExportConH =  "export_con_h"         ;
  internal const string TagExportConM =  "export_con_m"         ;
  internal const string TagExportConEl =  "export_con_el"        ;
  internal const string TagSmartTextPlacement =  "smart-text-placement" ;
  internal const string TagIntTarget =  "int-target"           ;
  internal const string TagExtTarget =  "ext-target"           ;
  internal const string TagTarget =  "target"               ;
  internal const string TagCompRef =  "comp-ref"             ;
  internal const string TagReverseOrientation =  "reverse-orientation"  ;
  internal const string TagDisplayDirection =  "display-direction"    ;
  internal const string TagLength =  "length"               ;
  internal const string TagCrossSection =  "cross-section"        ;
  internal const string TagIsWiring =  "is-wiring"            ;
  /// <summary>
  /// Mixed-case name; comparisons against these tags elsewhere in this file are case-sensitive
  /// unless the value is lowercased first.
  /// </summary>
  internal const string TagEvviVanXml =  "EvviVanXML"        ;

  public bool optionA = false;
  public bool optionB;
  public string textA;
  public string textB;
  public bool optionC;
  public bool encrypt = false;
  /// <summary>
  /// OpenFile passes this to ReadFileData and uses it for its own streaming fallback. A null or
  /// empty password means no decryption is tried and the content is handed straight to GZip.
  /// </summary>
  public string password = null;
  public bool optionD;
  public bool optionE = false;
  public AskForPasswordDelegate askForPassword = null;

  /// <summary>
  /// Starting unit scale, taken from _c5b_._f102f_ at construction.
  /// </summary>
  double unitScale = _c5b_._f102f_;
  bool initialFlag = true;
  /// <summary>
  /// Preallocated with room for 1000 items, so the list does not have to grow before that count is
  /// reached.
  /// </summary>
  List<FTComponent._c87_._c89_._s1f_> itemBuffer = new List<FTComponent._c87_._c89_._s1f_>(1000);
  XmlWriter output;
  /// <summary>
  /// Current reader shared by every Get helper. OpenFile and OpenReader set it, and attribute reads
  /// act on whichever node it currently sits on.
  /// </summary>
  XmlReader input;
  _cb3_ knowledgeBase;
  _cc8_ currentItem;

  /// <summary>
  /// A null knowledge base is replaced by a new _cb3_, so knowledgeBase is never null after
  /// construction.
  /// </summary>
  public _cda_(_cb3_ kb){knowledgeBase = kb;
    if( knowledgeBase == null)  knowledgeBase = new _cb3_();
  }


  /// <summary>
  /// Reads as many bytes as _c5b_._f1031_ holds and compares them byte by byte with it. On a match
  /// it returns true and leaves the stream positioned just past the header, which is where
  /// decryption must begin. On a mismatch or short read it restores the old position and returns
  /// false, so the caller can still read the stream from where it was.
  /// </summary>
  static bool HasEncryptionHeader(FileStream inputFile)
  {
    try {
      long pos = inputFile.Position;
      byte[] prot = _c5b_._f1031_;
      var prot0 = new byte[prot.Length];
      // A short read, such as a file shorter than the header, counts as no header without
      // comparing any bytes.
      var end = (inputFile.Read(prot0, 0, prot.Length) == prot.Length);
      if(end){
        for(int i = 0; i < prot.Length; i++){
          if(prot[i] != prot0[i]){
            end = false;
            break;
          }
        }
      }
      // Rewinding matters because a caller that falls back to plain GZip needs the stream from its
      // original position, not from part-way into the data.
      if(! end)
        inputFile.Position = pos;
      return end;
    } catch {}
    return false;
  }


  /// <summary>
  /// Opens the file read-only with shared read access and reports only whether the header is
  /// present. A missing or unreadable file gives false rather than an exception.
  /// </summary>
  public bool IsEncrypted(string file_name)
  {
    try {
      using (FileStream inputFile = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read)) {
        return HasEncryptionHeader(inputFile);
      }
    }catch {}
    return false;
  }

  /// <summary>
  /// Returns true only when the file carries the encryption header and the whole content can be
  /// read through the decrypting stream without an exception. A file without the header gives
  /// false, whatever the password.
  /// </summary>
  public bool CheckPassword(string file_name, string password)
  {
    try {
      using (FileStream inputFile = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read, 1000000)){
        if(HasEncryptionHeader(inputFile)){
          using (_cdb_ cryptoStream = CreateDecryptStream(inputFile, password)) {
            // The decrypted bytes are discarded. The full read exists only so that any failure
            // during decryption surfaces as an exception and lands in the catch below.
            var buf = new byte[1000000];
            while(cryptoStream._fd88_.Read(buf, 0, buf.Length) > 0);
            return true;
          }
        }
      }
    }catch {}
    return false;
  }


  /// <summary>
  /// Derives the AES key and IV from the password with PasswordDeriveBytes and a constant salt. The
  /// same password therefore always yields the same key and IV.
  /// </summary>
  static RijndaelManaged CreateCipher(string password)
    {
      RijndaelManaged cipher = new RijndaelManaged();
      byte[] salt = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
      PasswordDeriveBytes deriveBytes = new PasswordDeriveBytes(password, salt);
      // The key is taken first and the IV second from the same derivation. Swapping the two calls
      // changes both values, and data produced with the other order would then no longer decrypt.
      cipher.Key = deriveBytes.GetBytes(32);
      cipher.IV = deriveBytes.GetBytes(16);
      return cipher;
    }

  /// <summary>
  /// Wraps the input stream in a _cdb_ that decrypts on read, and passes it both the decryptor and
  /// the cipher. The input must already be positioned after the header, as HasEncryptionHeader
  /// leaves it.
  /// </summary>
  static _cdb_ CreateDecryptStream(Stream inputStream, string password)
    {
      RijndaelManaged cipher = CreateCipher(password);
      ICryptoTransform decryptor = cipher.CreateDecryptor(cipher.Key, cipher.IV);
      _cdb_ decryptStream = new _cdb_(inputStream, decryptor, CryptoStreamMode.Read, cipher);
      return decryptStream;
    }


  /// <summary>
  /// Returns the full file content as one byte array, or null on any failure. XML files come back
  /// as the raw bytes. Other files come back as the decompressed content, decrypted first when a
  /// password is given and the header is present. Every exception is swallowed, so callers only see
  /// null.
  /// </summary>
  public static byte[] ReadFileData(string filename, string password)
  {
    FileStream file = null;
    try {
      // Returns null whenever _cc5_._f1891_() yields a value below 1e9. OpenFile then falls back
      // to streaming the file itself.
      if(_cc5_._f1891_() < 1e9)
        return null;

      if(filename != null && File.Exists(filename)){
        var first = String.Empty;
        // The first line decides between plain XML and compressed data. For an empty file ReadLine
        // returns null, so StartsWith throws and the outer catch returns null.
        using (StreamReader sr2 = new StreamReader(filename)) {
          first = sr2.ReadLine();
        }
        using (file = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read, 1000000)) {
          if(file != null && file.CanRead){
            // Matching is case-insensitive, so "<?XML" also selects the raw-bytes path.
            if(first.StartsWith("<?xml", StringComparison.OrdinalIgnoreCase)){
              int n = 0;
              byte[] data = new byte[(int)file.Length];
              try{
                n = file.Read(data, 0, data.Length);
              }catch { n = 0; }
              // A short read leaves this branch without returning data, so the method ends with
              // null.
              if(n == data.Length)
                return data;
            } else {
              long totalLength = 0;
              var lst = new List<byte[]>();
              byte[] last = null;
              int lastlen = 0;
              _cdb_ cryptoStream = null;
              GZipStream gz = null;
              MemoryStream tmp = null;
              try{
                int bufferSize = 1000000;
                long chunk = file.Length;
                // Decryption is only tried when a non-empty password is given and the header is
                // there. An encrypted file read without a password goes straight to GZip, which
                // fails, and the result is null.
                if(password != null && password.Length > 0){
                  if(HasEncryptionHeader(file)){
                    cryptoStream = CreateDecryptStream(file, password);
                    gz = new GZipStream(cryptoStream._fd88_, CompressionMode.Decompress);
                  } else {
                    gz = new GZipStream(file, CompressionMode.Decompress);
                  }
                } else {
                  gz = new GZipStream(file, CompressionMode.Decompress);
                }
                // Each chunk is at least 1,000,000 bytes, or the compressed file length if that is
                // larger. For example, a 300,000-byte file that inflates to 2,500,000 bytes is
                // read into chunks of 1M, 1M and 0.5M.
                if(chunk < bufferSize)
                  chunk = bufferSize;
                int len = 0;
                byte[] buffer;
                do{
                  buffer = new byte[chunk];
                  len = 0;
                  int n;
                  // GZip may return fewer bytes than asked, so reads repeat until the chunk is
                  // full or the stream reports no more data.
                  while(len < buffer.Length && (n = gz.Read(buffer, len, buffer.Length - len)) > 0)
                    len += n;
                  // A chunk that received nothing is not kept. This happens when the previous
                  // chunk was filled exactly and the next read finds the stream already at its
                  // end.
                  if(len > 0){
                    totalLength += len;
                    lst.Add(buffer);
                    lastlen = len; last = buffer;
                  }
                }while(len >= buffer.Length);
              } catch { totalLength = 0; }
              if(tmp != null){
                tmp.Close();
                tmp.Dispose();
              }
              // The GZip stream is closed before the decrypt stream that it reads from.
              if(gz != null){
                gz.Close();
                gz.Dispose();
              }
              if(cryptoStream != null){
                cryptoStream.Close();
                cryptoStream.Dispose();
              }
              // Concatenates the kept chunks into one array of exactly totalLength bytes. In the
              // 2,500,000-byte example the first two chunks are copied whole and the last
              // contributes only its 500,000 filled bytes.
              if(totalLength > 0){
                try{
                  var buffer = new byte[totalLength];
                  int pos = 0;
                  foreach(var v in lst){
                    // This is a reference comparison, so only the final kept chunk is treated as
                    // partly filled. Every earlier chunk was filled completely and is copied at
                    // full length.
                    if(v != last){
                      Buffer.BlockCopy(v, 0, buffer, pos, v.Length);
                      pos += v.Length;
                    } else {
                      Buffer.BlockCopy(v, 0, buffer, pos, lastlen);
                    }
                  }
                  return buffer;
                }catch {}
              }
            }
          }
        }
      }
    }catch {}
    return null;
  }

  /// <summary>
  /// Creates the shared reader over the given stream. Because CloseInput is set, disposing the
  /// reader also closes the stream. The result reports whether input is non-null after the attempt.
  /// </summary>
  public bool OpenReader(MemoryStream stream)
  {
    if(stream != null){
      var settings = new XmlReaderSettings();
      settings.CloseInput = true;
      try{
        if(stream != null)
          input = XmlReader.Create(stream, settings);
      }catch {}
      return (input != null) ;
    }
    return false;
  }

  /// <summary>
  /// Wraps the array in a read-only MemoryStream without copying it. The caller must therefore
  /// leave the array unchanged while the reader is in use.
  /// </summary>
  public bool OpenReader(byte[] all)
  {
    if(all != null){
      var stream = new MemoryStream((byte[])all, 0, all.Length, false);
      return OpenReader(stream);
    }
    return false;
  }

  /// <summary>
  /// Opens the reader for a file. The whole content is tried in memory first. If that fails, the
  /// file is read again and streamed: plain XML straight from the file, otherwise through GZip, and
  /// through decryption first when a password is set and the header is present. Returns whether a
  /// reader was created.
  /// </summary>
  bool OpenFile(string filename)
  {
    // Clearing input first makes the result reflect only this call, not a reader left over from an
    // earlier one.
    input = null;
    if(filename != null && File.Exists(filename)){
      try{
        var all = ReadFileData(filename, password);
        if(all != null){
          if(OpenReader(all))
            return true;
        }

        // This fallback runs when ReadFileData returned null, for instance when the
        // _cc5_._f1891_() check fails, or when the reader could not be created over the bytes.
        var first = String.Empty;
        using (StreamReader sr2 = new StreamReader(filename)) {
          first = sr2.ReadLine();
        }
        if(first.StartsWith("<?xml", StringComparison.OrdinalIgnoreCase)){
          input = XmlReader.Create(filename);
        } else {
          _cdb_ cryptoStream = null;
          GZipStream gz = null;
          var file = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
          // HasEncryptionHeader rewinds the stream on a mismatch, so unencrypted data is
          // decompressed from its first byte.
          if(password != null && password.Length > 0 && HasEncryptionHeader(file)){
            cryptoStream = CreateDecryptStream(file, password);
            gz = new GZipStream(cryptoStream._fd88_, CompressionMode.Decompress);
          } else {
            gz = new GZipStream(file, CompressionMode.Decompress);
          }
          // CloseInput makes disposing the reader close the GZip stream, and with it the streams
          // it reads from.
          var settings = new XmlReaderSettings();
          settings.CloseInput = true;
          try{
            input = XmlReader.Create(gz, settings);
          }catch {
            file.Close();
          }
        }
      }catch {}
    }
    return (input != null) ;
  }

  /// <summary>
  /// Parses the attribute with the format provider _f40_. A missing attribute, a parse failure or a
  /// result that is NaN or infinite gives the default. For example, "12.5" yields 12.5 and "abc"
  /// yields the default.
  /// </summary>
  double GetDouble(string internal_name, double default_value)
  {
    string s = input.GetAttribute(internal_name);
    if(s != null){
      try {
        double value = double.Parse(s, _f40_);
        if(double.IsNaN(value) || double.IsInfinity(value))
          value = default_value;
        return value;
      } catch {}
    }
    return default_value;
  }

  /// <summary>
  /// Like GetDouble, but any result whose magnitude is below 1e-4 is logged and replaced by 1.0,
  /// not by the default. For example, "0.00005" becomes 1.0. A missing attribute with a default of
  /// 0 also becomes 1.0.
  /// </summary>
  double GetNonZeroDouble(string internal_name, double default_value)
  {
    double s = GetDouble(internal_name, default_value);
    if(Math.Abs(s) < 1e-4){
      _cc4_.Error("Math.Abs(s) < 1e-4");
      s = 1.0;
    }
    return s;
  }

  /// <summary>
  /// Reads the attribute named by appending the number to the base name, so "x" with 3 reads "x3".
  /// A missing or unparsable attribute sets end to true and returns 0.0. Unlike GetDouble, NaN and
  /// infinite values are not filtered.
  /// </summary>
  double GetIndexedDouble(string internal_name, int num, out bool end)
  {
    end = false;
    string s = input.GetAttribute(internal_name + num.ToString());
    if(s != null){
      try {
        double value = double.Parse(s, _f40_);
        return value;
      } catch { end = true; }
    }
    end = true;
    return 0.0;
  }

  /// <summary>
  /// Builds a point from two separate attributes, each with its own default.
  /// </summary>
  PointD GetPoint(string internal_name1, double default_value1,
                    string internal_name2, double default_value2)
  {
    return new PointD(GetDouble(internal_name1, default_value1),
                          GetDouble(internal_name2, default_value2));
  }

  /// <summary>
  /// Builds a _sd_ from two attributes in the same way as GetPoint, each falling back to its own
  /// default.
  /// </summary>
  _sd_ GetSize(string internal_name1, double default_value1,
                   string internal_name2, double default_value2)
  {
    return new _sd_(GetDouble(internal_name1, default_value1),
                   GetDouble(internal_name2, default_value2));
  }

  /// <summary>
  /// Splits the attribute on spaces and tabs, dropping empty entries, and parses each token with
  /// _f40_. For example, "1 2\t3" gives {1, 2, 3}. A missing or whitespace-only attribute, or any
  /// token that fails to parse, makes the whole call return the default.
  /// </summary>
  double[] GetDoubleArray(string internal_name, double[] default_value)
  {
    string s = input.GetAttribute(internal_name);
    try {
      if(s != null){
        var vals = s.Split(" \t".ToCharArray(),
                           StringSplitOptions.RemoveEmptyEntries);
        if(vals.Length > 0){
          var array = new double[vals.Length];
          for(int i = 0; i < vals.Length; i++){
            array[i] = double.Parse(vals[i], _f40_);
          }
          return array;
        }
      }
    }catch {}
    return default_value;
  }


  /// <summary>
  /// An attribute that is present but empty comes back as the empty string, not as the default.
  /// </summary>
  string GetString(string internal_name, string default_value)
  {
    string s = input.GetAttribute(internal_name);
    if(s != null) return s;
    return default_value;
  }

  /// <summary>
  /// Does not use internal_name. It reads the text content of the current element, which moves the
  /// reader forward.
  /// </summary>
  string[] GetLines(string internal_name, string[] default_value)
  {
    var array = new string[1] {""};
    var s = input.ReadString();
    if(s != null && s.Length > 0){
      // \n and \r are separate separators, so "a\r\nb" yields three entries: "a", "" and "b".
      array = s.Split("\n\r".ToCharArray());
      return array;
    }
    // Empty content gives the default, or an empty array when the default is null.
    if(default_value != null)
      array = default_value;
    else array = new string[0];
    return array;
  }

  /// <summary>
  /// Maps the attribute text to a _c84_._f13ce_ value by exact, case-sensitive comparison.
  /// Unrecognized text, including the fluidic tag, gives the default.
  /// </summary>
  _c84_._f13ce_ GetDomain(string internal_name, _c84_._f13ce_ default_value)
  {
    string s = input.GetAttribute(internal_name);
    if(s != null) {
      if(s == TagPneumatic ) return _c84_._f13ce_.Pneumatic;
      if(s == TagHydraulic ) return _c84_._f13ce_.Hydraulic;
      if(s == TagElectric ) return _c84_._f13ce_.Electric;
      if(s == TagElectricLabel ) return _c84_._f13ce_._e73_;
      if(s == TagDigital ) return _c84_._f13ce_.Digital;
      if(s == TagMechanical ) return _c84_._f13ce_.Mechanical;
    }
    return default_value;
  }

  /// <summary>
  /// Recognizes only the fluidic, electric and user-defined tags, case-sensitively. Any other text
  /// gives the default.
  /// </summary>
  FTComponent._f15be_ GetComponentType(string internal_name, FTComponent._f15be_ default_value)
  {
    string s = input.GetAttribute(internal_name);
    if(s != null) {
      if(s == TagFluidic ) return FTComponent._f15be_._e8f_;
      if(s == TagElectric ) return FTComponent._f15be_.Electric;
      if(s == TagUserDefined ) return FTComponent._f15be_._e90_;
    }
    return default_value;
  }

  /// <summary>
  /// Maps the four line-style tags to LineStyle values. Case matters, and unknown text gives the
  /// default.
  /// </summary>
  LineStyle GetLineStyle(string internal_name, LineStyle default_value)
  {
    string s = input.GetAttribute(internal_name);
    if(s != null) {
      if(s == TagSolid ) return LineStyle.STY_STDLINE;
      if(s == TagDot ) return LineStyle.STY_DOT;
      if(s == TagDash ) return LineStyle.STY_DASH;
      if(s == TagDashDot ) return LineStyle.STY_DASHDOT;
    }
    return default_value;
  }

  /// <summary>
  /// Comparison happens after lowercasing, so "ALL" gives All. Any other text that is present,
  /// recognized or not, gives _e51_. Only a missing attribute returns the default.
  /// </summary>
  _c64_._f1113_ GetSelectionMode(string internal_name, _c64_._f1113_ default_value)
  {
    string s = input.GetAttribute(internal_name);
    if(s != null) {
      s = s.ToLower();
      if(s == TagAll ) return _c64_._f1113_.All;
      if(s == TagNone ) return _c64_._f1113_.None;
      return _c64_._f1113_._e51_;
    }
    return default_value;
  }

  /// <summary>
  /// Matches the lowercased attribute against the lowercased name of each enum member, so matching
  /// ignores case. The first member whose name matches is returned, and no match gives the default.
  /// </summary>
  FTComponent._c87_._f13f2_ GetComponentOption(string internal_name,
                            FTComponent._c87_._f13f2_ default_value)
  {
    string s = input.GetAttribute(internal_name);
    if(s != null) {
      s = s.ToLower();
      foreach(FTComponent._c87_._f13f2_ value in Enum.GetValues(typeof(FTComponent._c87_._f13f2_))) {
        if(value.ToString().ToLower() == s)
          return value;
      }
    }
    return default_value;
  }

  /// <summary>
  /// A present attribute is handed entirely to _cc3_._f1879_ for conversion, and the default is
  /// used only when the attribute is missing.
  /// </summary>
  _f10fb_ GetConvertedValue(string internal_name, _f10fb_ default_value)
  {
    string s = input.GetAttribute(internal_name);
    if(s != null){
      return _cc3_._f1879_(s);
    }
    return default_value;
  }

}

}
