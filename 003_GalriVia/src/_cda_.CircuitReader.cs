/*
 * Builds a circuit document (_c64_) from XML, read either from a file on disk or from the `input`
 * reader that is already positioned. One forward pass over the top-level elements picks a handler
 * by element name and by the _f1992_ type attribute. The handlers fill local tables: header
 * settings, the symbol table, embedded images, micro symbols by name, dialogs, up to 256 layers,
 * components and lines. References that need every object to exist are gathered while reading and
 * then patched in later passes over the component list, where keys of the form "O" + number are
 * turned into current IDs. After that the result is assembled, run through the static _c64_
 * post-processing helpers, filtered and flagged. A BackgroundWorker is polled for cancellation at
 * several points, and a cancelled call returns null.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

namespace GalriVia
{
	// Класс функций работы с файлами.
	public partial class _cda_
	{
		/// <summary>
		/// Returns null in these cases: a missing file, no file name with an absent or empty
		/// `input`, a failed access check, cancellation, or a stream with no header, component or
		/// symbol. A null filename means the caller-supplied `input` reader is parsed and left
		/// open. basePath is given to _f1b6e_ to resolve the drawer and validity file names. worker
		/// may be null, which disables cancellation.
		/// </summary>
		public _c64_ _f1b51_(
			string filename,
			string basePath,
			BackgroundWorker worker )
		{
			// Определяем, есть ли возможность чтения.
			if ( filename != null ) {
				// The existence check runs before any password prompt. The _f1aad_ callback is
				// called only when it is set and _f1ab3_ accepts the file, and its answer is
				// stored in the password field before reading starts.
				if ( ! File.Exists( filename ) )
					return null;

				// Запрашиваем пароль при необходимости.
				if ( _f1aad_ != null && _f1ab3_( filename ) )
					password = _f1aad_( this, filename );
			}
			else if ( input == null || input.IsEmptyElement )
				return null;

			// Список символьных объектов.
			ArrayList symbols = new ArrayList();

			// Список для компонентов и проводов.
			_c64_._c65_<FTComponent> components = new _c64_._c65_<FTComponent>();

			// Список для объектов крепежа.
			List<FTComponent._c90_> fasteners =
				new List<FTComponent._c90_>();

			// Список для описаний диалогов.
			List<_c64_._c68_> dialogs = new List<_c64_._c68_>();

			// Список для символьных объектов по именам.
			Dictionary<string, FTComponent._c87_> symbolsByName =
				new Dictionary<string, FTComponent._c87_>();

			// Список для имен изображений.
			Dictionary<string, string> images =
				new Dictionary<string, string>();

			// Список компонентов по идентификаторам.
			Hashtable componentsById = new Hashtable();

			// Список для созданных линий.
			Hashtable linesById = new Hashtable();

			// Список для описаний отдельных визуализаций.
			Hashtable lineTemplates = new Hashtable();

			// Список ссылок на атрибуты кабелей, терминалов.
			List<_s33_> cableRefs = new List<_s33_>();

			// Список ссылок на визуализации кабелей, терминалов.
			List<_s34_> lineRefs = new List<_s34_>();

			// Список ссылок на атрибуты разъемов, выводов.
			List<_s32_> connectorRefs = new List<_s32_>();

			// Описание таблицы символов.
			_c64_._c70_ symbolTable = null;

			// Переменная типа файла.
			_c64_._f118f_ fileType = _c64_._f118f_.Circuit;

			// Переменная режима рисования надписей.
			_c64_._f1113_ labelMode = _c64_._f1113_._e51_;

			// Переменная признака рисования правой части.
			bool drawRight = false;

			// Параметры печати.
			_s15_ printSettings = new _s15_();

			// Параметры формата обозначения.
			DesignationFormat designationFormat = new DesignationFormat();

			// Картотека элемента.
			_c5e_ catalogue = new _c5e_();

			// Изменяемые переменные:
			string equipment1 = null;
			string equipment2 = null;
			string equipment3 = null;
			string application = null;

			// Первоначальный масштаб.
			double initialScale = 1;

			// Единица измерения координат фона.
			_f10fb_ backgroundUnit = _f10fb_._e46_;

			// Инициализация.
			printSettings._f110c_();

			// Инициализация прочих переменных.
			string timeCreated = null;
			// These stay null when the header lacks the matching elements. Near the end, any
			// non-empty drawer, created or modified value marks the result as changed (_f1116_).
			string timeModified = null;
			string drawerFile = null;
			string description = "";
			string headerText = "";
			string extraText1 = "";
			string extraText2 = "";
			// Filled only when _f1aa6_ is set; otherwise the result gets zero.
			long documentId = 0;
			// Defaults that apply when the Layers section or its attributes are absent. They are
			// copied unchanged onto the result.
			int searchLevel = 1;
			bool searchBothWays = true;
			bool hiddenSave = false;
			bool headerFound = false;
			// One slot per layer index 0..255. Indexes outside this range are ignored, and slots
			// with no Layer element stay null in result.Layers.
			_c64_._c66_ [] layers =
				new _c64_._c66_[256];
			_c5f_ validity = new _c5f_();

			// Exceptions from the access check or from closing the reader are caught here, and so
			// are parse errors from the inner try. A partly read stream therefore still goes on to
			// the checks below with whatever was collected before the failure.
			try {
				// Если документ на диске, проверяем его доступность.
				if ( filename != null && ! _f1abd_( filename ) )
					return null;

				// Секция для возможных исключительных ситуаций.
				try {
					// Цикл чтения XML-файла.
					while ( input.Read() )
					{
						// Polled once per top-level node. A reader for a disk file is closed and
						// the field cleared so the file is released; a caller-supplied reader is
						// returned untouched.
						if ( worker != null &&
							 worker.CancellationPending ) {
							// Если задача функции отменена, освобождаем файл.
							if ( filename != null ) {
								input.Close();
								input = null;
							}
							return null;
						}

						// Most sections are elements named _f19b3_ and differ only in the _f1992_
						// attribute, which is read with the default "". Unknown elements are
						// skipped whole by _f1b6a_, and an EndElement at this depth ends the loop.
						if ( input.NodeType == XmlNodeType.Element ) {
							// headerFound alone is enough to accept a file that has no components
							// or symbols.
							if ( input.Name == _f19b3_ &&
								 _f1ae0_( _f1992_, "" ) == _f1a04_ ) {
								// Запоминаем установленный признак.
								headerFound = true;
								// Аттрибуты элемента заголовка.
								if ( input.HasAttributes ) {
									// The current value is passed as the default, so a missing
									// attribute keeps the initial value, for example the empty
									// description.
									description = _f1ae0_( _f19df_, description );
									headerText = _f1ae0_( _f1a50_, headerText );
									extraText1 = _f1ae0_( _f19cc_, extraText1 );
									extraText2 = _f1ae0_( _f19d4_, extraText2 );
									if ( _f1aa6_ )
										documentId = _f1aed_( _f19ce_, documentId );
								}
								// Дочерние элементы заголовка.
								if ( !input.IsEmptyElement ) {
									// Reads children until the header's own EndElement. Any
									// unhandled child is skipped with _f1b6a_ so the loop stays at
									// the header's depth.
									while ( input.Read() )
									{
										if ( input.NodeType == XmlNodeType.Element ) {
											if ( input.Name == _f1a3f_ ) {
												// Элемент <EditedPart> - аттрибуты.
												if ( input.HasAttributes ) {
													// Only the value _f1a21_ switches the file type away
													// from Circuit. The same constant also serves as a
													// section type, an object element name and a line
													// attribute further down.
													string editedPart = _f1ae0_( _f1a40_, null );
													if ( editedPart != null && editedPart == _f1a21_ )
														fileType = _c64_._f118f_._e5f_;
													drawRight = _f1af0_( _f1a4d_, drawRight );
													labelMode = _f1ae5_( _f1a4e_, labelMode );
												}
											} else if ( input.Name == _f1a5a_ ) {
												// Элемент <Size> - аттрибуты.
												printSettings._f1101_ = _f1ada_( _f1970_, printSettings._f1101_ );
												// Each print setting keeps its value from _f110c_
												// when its attribute is absent.
												printSettings._f1102_ = _f1ada_( _f1971_, printSettings._f1102_ );
												printSettings._f1103_ = _f1af0_( _f1a5c_, printSettings._f1103_ );
												printSettings.unit = _f1ae7_( _f1a5b_, printSettings.unit );
												printSettings._f1104_ = _f1af0_( _f1a5d_, printSettings._f1104_ );
											} else if ( input.Name == _f1a7e_ ) {
												// Элемент <Grid> - аттрибуты.
												double grid =
													_f1ada_( "M", 1.5 );
												// The grid value comes from attribute "M" with a
												// default of 1.5, is converted for the background
												// unit by _cc3_._f187d_, and is divided by 1.5. A
												// converted grid of 3 gives an initial scale of 2.
												backgroundUnit = _f1ae7_( _f1a5b_,
														 _f10fb_._e46_ );
												initialScale = _cc3_._f187d_( grid,
													backgroundUnit ) / 1.5;
											} else if ( input.Name == _f1a63_ ) {
												// Элемент <Time created> - строка.
												timeCreated = _f1ae0_( _f19c9_, null );
											} else if ( input.Name == _f1a64_ ) {
												// Элемент <Time modified> - строка.
												timeModified = _f1ae0_( _f19c9_, null );
											} else if ( input.Name == _f1a65_ ) {
												// Элемент <Drawer>.
												drawerFile = _f1b6e_(
													_f1ae0_( _f19b6_, "" ),
													basePath );
											} else if ( input.Name == _f19e4_ ) {
												// Элемент <Fasteners> - список.
												if ( !input.IsEmptyElement )
													fasteners.AddRange(
														(IEnumerable<FTComponent._c90_>) _f1b0c_() );
											} else if ( input.Name == _f19fe_ ) {
												// Элементы достоверности.
												validity.file_name =
													_f1b6e_(
													   _f1ae0_( _f19b6_, "" ),
													   basePath );
												// The validity file name is resolved against
												// basePath like the drawer file. Child elements are
												// read by the _f1b0c_ overload only when the element
												// has content.
												validity._f1092_ =
													_f1af0_( _f1a0a_, false );
												if ( !input.IsEmptyElement )
													_f1b0c_( validity );
											} else if ( input.Name == _f1957_ ) {
												// Элемент <FormatDesignation>.
												designationFormat = _f1b68_();
											} else if ( input.Name == _f19e9_ ) {
												// Элемент <Equipment>.
												equipment1 = _f1ae0_(
													_f19ea_, null );
												// Each of the three equipment strings is null when
												// its attribute is missing.
												equipment2 = _f1ae0_(
													_f19eb_, null );
												equipment3 = _f1ae0_(
													_f19ed_, null );
											} else if ( input.Name == _f1958_ ) {
												// Элемент приложения.
												application = _f1ae0_( _f1959_, null );
											} else if ( input.Name == _f19ff_ ) {
												// Элемент <Catalogue>.
												catalogue._f107e_ = _f1adf_(
													_f1a02_, catalogue._f107e_ );
												// The two catalogue attributes keep their existing
												// values when absent, and the element's content is
												// then read for Description and Title.
												catalogue._f1080_ = _f1adf_(
													_f1a00_, catalogue._f1080_ );
												if ( !input.IsEmptyElement ) {
													// Description and Title take text through _f1ae1_
													// with _f19d8_. Other children are skipped, and the
													// catalogue's EndElement ends this loop.
													while ( input.Read() ) {
														if ( input.NodeType == XmlNodeType.Element ) {
															if ( input.Name == _f1a03_ )
																// <Description>.
																catalogue._f107f_ =
																	_f1ae1_(
																		_f19d8_,
																		catalogue._f107f_ );
															else if ( input.Name == _f1a01_ )
																// Элемент <Title>.
																catalogue._f1081_ =
																	_f1ae1_(
																		_f19d8_,
																		catalogue._f1081_ );
															else
																_f1b6a_();
														} else if ( input.NodeType == XmlNodeType.EndElement )
															break;
													}
												}
											} else {
												// Unknown header children are skipped whole so that
												// their descendants do not reach the branches above.
												_f1b6a_();
											}
										} else if ( input.NodeType == XmlNodeType.EndElement )
											break;
									}
								}
							} else if ( input.Name == _f19b3_ &&
										_f1ae0_( _f1992_, "" ) == _f1a21_ ) {
								// Элемент <Symbols>.
								symbolTable = _f1b45_();
							} else if ( input.Name == _f19b3_ &&
										_f1ae0_( _f1992_, "" ) == _f1a53_ ) {
								// Элемент <Images>.
								if ( !input.IsEmptyElement ) {
									// Reads Image elements until the end of the section. The
									// name-to-path map built here is later passed to _f1b04_ when
									// micros are read.
									while ( input.Read() ) {
										if ( input.NodeType == XmlNodeType.Element ) {
											if ( input.Name == _f1a55_ ) {
												// Элемент <Image>.
												if ( input.HasAttributes ) {
													// Имя документа.
													string imageName =
														_f1ae0_( _f19c9_, "" );
													// Images with an empty name, or with a null or empty
													// buffer from _f1af6_, are not recorded.
													if ( imageName.Length > 0 ) {
														// Декомпрессия включенного файла.
														byte [] buffer = _f1af6_();
														if ( buffer != null && buffer.Length > 0 ) {
															try {
																// Создаем документ.
																string filer = null;
																// If _c5b_._f107b_ finds a cached entry for the same
																// bytes, its file is reused. Otherwise the bytes go
																// into a new temporary file. A later image with the
																// same name overwrites the earlier mapping, and a
																// failure on one image is swallowed so the rest of
																// the section is still read.
																_c5b_._c5d_ cached =
																	_c5b_._f107b_( buffer );
																if ( cached != null )
																	filer = cached.file_name;
																else {
																	filer = Path.GetTempFileName();
																	if ( filer != null && filer.Length > 0 )
																		File.WriteAllBytes( filer, buffer );
																}
																if ( filer != null )
																	images[imageName] = filer;
															} catch {
															}
														}
													}
												}
											} else {
												_f1b6a_();
											}
										} else if ( input.NodeType == XmlNodeType.EndElement )
											// Признак конца секции <Images>.
											break;
									}
								}
							} else if ( input.Name == _f19b3_ &&
										_f1ae0_( _f1992_, "" ) == _f19a8_ ) {
								// Элемент <Micros>.
								if ( !input.IsEmptyElement ) {
									// Micro sections fill both the ordered symbols list and the
									// by-name map.
									while ( input.Read() ) {
										if ( input.NodeType == XmlNodeType.Element ) {
											if ( input.Name == _f19b4_ ) {
												// Элемент <Micro>.
												if ( !input.IsEmptyElement ) {
													// A micro needs a non-empty name and content to be
													// read.
													string microName =
														_f1ae0_( _f19c9_, "" );
													if ( microName != null && microName.Length > 0 ) {
														// _f1b04_ receives connectorRefs so it can add
														// connector references that are resolved after
														// reading, and the image map gathered so far. Images
														// in a section that comes after this one are not in
														// the map yet.
														FTComponent._c87_ symbol =
															_f1b04_( connectorRefs, images );
														// Если задача функции отменена,
														// освобождаем файл.
														if ( worker != null &&
															 worker.CancellationPending ) {
															// Checked again after each micro, so a long section
															// can stop between symbols.
															if ( filename != null ) {
																input.Close();
																input = null;
															}
															return null;
														}
														// A repeated name replaces the map entry, but both
														// symbols stay in the list. symbols[0] is the one
														// used when a document has no components.
														symbolsByName[microName] = symbol;
														symbols.Add( symbol );
													}
												}
											} else {
												_f1b6a_();
											}
										} else if ( input.NodeType == XmlNodeType.EndElement )
											// Признак конца секции <Micros>.
											break;
									}
								}
							} else if ( input.Name == _f19b3_ &&
										_f1ae0_( _f1992_, "" ) == _f1a1b_ ) {
								// Элемент <Dialogs>.
								if ( !input.IsEmptyElement ) {
									// Each Dialog becomes a _c68_ keyed by its name attribute.
									// Dialogs are gathered here and attached to the result only if
									// at least one was read.
									while ( input.Read() ) {
										if ( input.NodeType == XmlNodeType.Element ) {
											if ( input.Name == _f1a1c_ ) {
												// Элемент <Dialog>.
												if ( input.HasAttributes ) {
													// Any exception while reading one dialog drops that
													// dialog silently and reading continues with the
													// next element.
													try {
														// Ключ.
														string dialogKey =
															_f1ae0_( _f19c9_, null );
														// A dialog needs a non-empty key. The file name
														// attribute is optional and is copied only when
														// present.
														if ( dialogKey != null && dialogKey.Length > 0 ) {
															// Создаем описание.
															_c64_._c68_ dialog =
																new _c64_._c68_( dialogKey );

															string file_name =
																_f1ae0_( _f1a19_, null );
															if ( file_name != null )
																dialog._f1138_ = file_name;

															ArrayList positions = new ArrayList();

															// Line positions are de-duplicated by name, and the
															// first one wins. Two positions named "A" leave only
															// the first in the dialog.
															Dictionary<string, bool> positionIds =
																new Dictionary<string, bool>();
															// Дочерние элементы.
															if ( !input.IsEmptyElement ) {
																while ( input.Read() ) {
																	if ( input.NodeType == XmlNodeType.Element ) {
																		if ( input.Name == _f1a1d_ ) {
																			// Элемент <LinePosition>.
																			if ( input.HasAttributes ) {
																				// Missing X and Y default to 1 through _f1adb_, and
																				// the three remaining numeric attributes default to
																				// 0.
																				_c64_._c68_._c69_ position =
																					new _c64_._c68_._c69_();
																				// Name.
																				position._f1139_ =
																					_f1ae0_( _f19df_, null );
																				// X.
																				position._f18f_ =
																					_f1adb_( _f19a3_, 1 );
																				// Y.
																				position._f190_ =
																					_f1adb_( _f19a4_, 1 );
																				position.rotation =
																					_f1ada_( _f1980_, 0 );
																				position._f1bd_ =
																					_f1ada_( _f19a5_, 0 );
																				position._f1c5_ =
																					_f1ada_( _f19a6_, 0 );

																				// Элемент <LinePosition> -
																				// дочерние элементы.
																				if ( !input.IsEmptyElement ) {
																					while ( input.Read() ) {
																						if ( input.NodeType == XmlNodeType.Element ) {
																							if ( input.Name == _f1a20_ ) {
																								// Элемент <DataObjectAttribute>.
																								string attrName =
																									_f1ae0_( _f19b6_, "" );
																								// Attribute pairs with an empty name are ignored.
																								// The table is created on first use, and a repeated
																								// name is removed before Add because Hashtable.Add
																								// throws on duplicate keys, so the last value wins.
																								if ( attrName.Length > 0 ) {
																									string attrValue =
																										_f1ae0_( _f19b7_, "" );
																									// Добавляем.
																									if ( position._f113a_ == null )
																										position._f113a_ = new Hashtable();
																									else if ( position._f113a_.ContainsKey( attrName ) )
																										position._f113a_.Remove( attrName );

																									position._f113a_.Add( attrName, attrValue );
																								}
																							}
																						} else if ( input.NodeType == XmlNodeType.EndElement )
																							break;
																					}
																				}

																				// The position is added after its children are read,
																				// so its attribute table is complete when it is
																				// kept.
																				if ( !positionIds.ContainsKey( position._f1139_ ) ) {
																					positionIds.Add( position._f1139_, true );
																					positions.Add( position );
																				}
																			}
																		} else {
																			_f1b6a_();
																		}
																	} else if ( input.NodeType == XmlNodeType.EndElement )
																		break;
																}
															}

															// ArrayList.ToArray(Type) builds the typed array the
															// dialog stores. The dialog is added only after all
															// its positions have been read.
															dialog._f113c_ =
																(_c64_._c68_._c69_ [])
																positions.ToArray(
																typeof( _c64_._c68_._c69_ ) );
															dialogs.Add( dialog );
														}
													} catch {
													}
												}
											} else {
												_f1b6a_();
											}
										} else if ( input.NodeType == XmlNodeType.EndElement )
											// Признак конца секции <Dialogs>.
											break;
									}
								}
							} else if ( input.Name == _f19b3_ &&
										_f1ae0_( _f1992_, "" ) == _f1a0f_ ) {
								// Элемент <Layers>.
								if ( input.HasAttributes ) {
									// Section attributes: search level defaults to 1, two-way
									// search to true and hidden save to false.
									searchLevel = _f1aeb_( _f19a0_, 1 );
									searchBothWays = _f1af0_( _f1a16_, true );
									hiddenSave = _f1af0_( _f1a24_, false );
								}
								if ( !input.IsEmptyElement ) {
									while ( input.Read() ) {
										if ( input.NodeType == XmlNodeType.Element ) {
											if ( input.Name == _f1a10_ ) {
												// Элемент <Layer>.
												if ( input.HasAttributes ) {
													// A non-numeric index makes int.Parse throw, and the
													// catch drops that layer. A missing index defaults
													// to "0". Indexes such as -1 or 300 fail the range
													// test, and a repeated index replaces the earlier
													// layer.
													try {
														// Индекс.
														string indexText =
															_f1ae0_( _f19c9_, "0" );
														int index =
															int.Parse( indexText );
														if ( index >= 0 && index < layers.Length ) {
															// Создаем описание.
															_c64_._c66_ layer =
																new _c64_._c66_();

															// The layer is stored before its attributes are
															// read. If reading an attribute throws, the partly
															// filled layer stays in the array.
															layers[index] = layer;

															// Name.
															layer.description =
																_f1ae0_( _f19df_, null );

															// Scale.
															layer._f1018_ =
																_f1ada_( _f1969_, -1 );

															// LineStyle.
															layer._f82a_ =
																_f1ae4_( _f196c_,
																LineStyle.STY_STDLINE );

															// Color.
															layer.color =
																_f1af1_( _f196a_,
																Color.Transparent );

															// Признак видимости.
															layer.visible =
																_f1af0_( _f1a13_, true );

															// Признак редактируемости.
															layer.editable =
																_f1af0_( _f1a12_, true );
															// Layer 0 is forced to read-only whatever the
															// attribute says.
															if ( index == 0 )
																// Ограничение на редактирование слоя 0.
																layer.editable = false;
														}
													} catch {
													}
												}
											} else {
												_f1b6a_();
											}
										} else if ( input.NodeType == XmlNodeType.EndElement )
											// Признак конца секции <Layers>.
											break;
									}
								}
							} else if ( input.Name == _f19b3_ &&
										_f1ae0_( _f1992_, "" ) == _f19ac_ ) {
								// Элемент <Documents>.
								if ( !input.IsEmptyElement ) {
									// Блок конструкций компонентов и
									// содержимого документа.
									while ( input.Read() ) {
										// Every element name in this list is read as a component
										// object by _f1b19_.
										if ( input.NodeType == XmlNodeType.Element ) {
											if ( input.Name == _f198c_ ||
												 input.Name == _f198f_ ||
												 input.Name == _f1990_ ||
												 input.Name == _f1991_ ||
												 input.Name == _f1a21_ ||
												 input.Name == _f1a22_ ||
												 input.Name == _f1a26_ ||
												 input.Name == _f1a25_ ||
												 input.Name == _f1a27_ ||
												 input.Name == _f1a2b_ ||
												 input.Name == _f19c3_ ||
												 input.Name == _f1a2d_ ) {
												// Элемент <Object>.
												if ( input.HasAttributes ) {
													// An object needs a non-empty id. _f1b19_ is given
													// the shared tables (symbols by name, components by
													// id, the component list and cableRefs) that the
													// passes after reading resolve against.
													string objectId =
														_f1ae0_( _f19c9_, "" );
													if ( objectId != null && objectId.Length > 0 ) {
														FTComponent component =
															_f1b19_( symbolsByName, componentsById,
															components, cableRefs, basePath );
														// Если задача функции отменена,
														// освобождаем файл.
														if ( worker != null &&
															 worker.CancellationPending ) {
															if ( filename != null ) {
																input.Close();
																input = null;
															}
															return null;
														}
														// Установка ID из Design.
														if ( _f1aaa_ ) {
															string designId =
																_f1ae0_( _f1a79_, null );
															component._f13cc_ = designId;
														}
													}
												}
											} else if ( input.Name == _f1963_ ) {
												// Элемент <ObjectLinks>.
												if ( input.HasAttributes ) {
													// All three child kinds of the links element add to
													// one template per odt key, created on first use.
													// Several link elements with the same key therefore
													// add to the same template, and lineRefs collects
													// references to resolve later.
													string odt =
														_f1ae0_( _f19c9_, "" );
													if ( !input.IsEmptyElement ) {
														while ( input.Read() ) {
															if ( input.NodeType == XmlNodeType.Element ) {
																if ( input.Name == _f19e3_ ) {
																	if ( !input.IsEmptyElement ) {
																		_c80_ template = (_c80_) lineTemplates[odt];
																		if ( template == null )
																			lineTemplates.Add( odt, template = new _c80_() );
																		_f1b0c_( template, odt, lineRefs );
																	}
																} else if ( input.Name == _f1a36_ ) {
																	if ( !input.IsEmptyElement ) {
																		_c80_ template = (_c80_) lineTemplates[odt];
																		if ( template == null )
																			lineTemplates.Add( odt, template = new _c80_() );
																		_f1b0c_( template, odt, lineRefs );
																	}
																} else if ( input.Name == _f19e4_ ) {
																	if ( !input.IsEmptyElement ) {
																		_c80_ template = (_c80_) lineTemplates[odt];
																		if ( template == null )
																			lineTemplates.Add( odt, template = new _c80_() );
																		_f1b0c_( template, odt, lineRefs );
																	}
																} else if ( input.Name == _f19c2_ ) {
																	_c80_ template = (_c80_) lineTemplates[odt];
																	if ( template == null )
																		lineTemplates.Add( odt, template = new _c80_() );
																	// Each such child replaces the template's _f138e_.
																	// The level attribute defaults to 1 and becomes 0
																	// when the type attribute equals _f19c3_.
																	template._f138e_ = new _c80_._c83_();
																	if ( input.HasAttributes ) {
																		template._f138e_.level =
																			_f1aeb_( _f199c_, 1 );
																		string dt =
																			_f1ae0_( _f1992_, "" );
																		if ( dt == _f19c3_ )
																			template._f138e_.level = 0;
																	}
																} else {
																	_f1b6a_();
																}
															} else if ( input.NodeType == XmlNodeType.EndElement )
																break;
														}
													}
												}
											} else if ( input.Name == _f19cf_ ) {
												// Элемент <Adjust>.
												string startRef =
													_f1ae0_( _f19d0_, "" );
												// Start and end have the form "component.connector",
												// split at the first dot. "O12.X1" gives key "O12"
												// and connector "X1", while "O12.X1.2" gives key
												// "O12" and connector "X1.2". Both components must
												// already be in componentsById, so objects must come
												// before the Adjust that joins them.
												string endRef =
													_f1ae0_( _f19d1_, "" );
												string templateId =
													_f1ae0_( _f19aa_, null );
												if ( startRef != null &&
													 startRef.Length > 0 &&
													 endRef != null &&
													 endRef.Length > 0 ) {
													_c80_ line = null;

													string[] startParts =
														startRef.Split( '.' );
													string[] endParts =
														endRef.Split( '.' );
													if ( startParts.Length > 1 &&
														 endParts.Length > 1 ) {
														FTComponent startComp =
															(FTComponent) componentsById[startParts[0]];
														FTComponent endComp =
															(FTComponent) componentsById[endParts[0]];
														if ( startComp != null &&
															 endComp != null ) {
															string dt1 =
																startRef.Substring(
																   startRef.IndexOf( '.' ) + 1 );
															string dt2 =
																endRef.Substring(
																   endRef.IndexOf( '.' ) + 1 );
															// For components of kind _e67_ the connector comes
															// from _f1615_() and the name is ignored. Other
															// kinds look the connector up by name with _f161c_.
															_c9c_ startConn =
																startComp._f13cf_ ==
																   _c84_._f13cd_._e67_ ?
																   startComp._f1615_() :
																   startComp._f161c_( dt1 );

															_c9c_ endConn =
																endComp._f13cf_ ==
																   _c84_._f13cd_._e67_ ?
																   endComp._f1615_() :
																   endComp._f161c_( dt2 );

															if ( startConn != null &&
																 endConn != null ) {
																string pointsText =
																	_f1ae0_( _f1983_, "" );
																// The points are space-separated "x,y" pairs parsed
																// with _f40_. "10,20 30,40" gives (10,20) and
																// (30,40). A single token takes the else branch with
																// null points. A parse error is logged, and the line
																// is not created because the assignment is never
																// reached.
																if ( pointsText.Length > 0 ) {
																	string [] sa =
																		pointsText.Split( ' ' );
																	int size = sa.Length;
																	if ( size > 1 )
																		try {
																			// Поинты.
																			PointD [] pt = new PointD[size];

																			for ( int k = 0; k < size; k++ ) {
																				string tx = sa[k];
																				string [] xy = tx.Split( ',' );
																				if ( xy.Length == 2 ) {
																					pt[k].X = double.Parse( xy[0], _f40_ );
																					pt[k].Y = double.Parse( xy[1], _f40_ );
																				}
																			}

																			// _f1645_ on the start connector creates the line to
																			// the end connector using the parsed points.
																			line = startConn._f1645_( endConn, pt );
																		} catch {
																			_cc4_.Error( "Parse error: points" );
																		}
																	else
																		line = startConn._f1645_( endConn, null );
																}
															}
														}
													}

													// A template id matching an earlier links element
													// copies four members and a non-empty designation,
													// and registers the line in linesById. Line
													// references are resolved only against lines
													// registered here.
													if ( line != null ) {
														if ( templateId != null &&
															 lineTemplates.ContainsKey( templateId ) ) {
															_c80_ src =
																(_c80_) lineTemplates[templateId];
															line._f160a_ = src._f160a_;
															line._f1368_ = src._f1368_;
															line._f1374_ = src._f1374_;
															line._f138e_ = src._f138e_;

															if ( !string.IsNullOrEmpty( src.designation ) )
																line.designation = src.designation;

															linesById.Add( templateId, line );
														}

														// The line keeps its own ID unless _f1aa6_ allows
														// the stored one to replace it.
														if ( _f1aa6_ )
															line.ID = _f1aed_( _f19ca_, line.ID );
														// Visual defaults: black colour, thickness _f102f_,
														// the standard line style and layer 1.
														line._f34e_ =
															_f1af0_( _f1a21_, false );

														// Цвет.
														line._f138f_.color =
															_f1af1_( _f196a_, Color.Black );

														// Толщина.
														line._f138f_.thickness =
															_f1ada_( _f1970_, _f102f_ );

														// Стиль.
														line._f138f_.style =
															_f1ae4_( _f196c_, LineStyle.STY_STDLINE );

														// Номер слоя.
														line._f138f_.layer =
															_f1aeb_( _f1a11_, 1 );

														// The selected point is kept only when it is a valid
														// index. -1 or any value at or above the point count
														// leaves _f843_ unchanged.
														if ( _f1af0_( _f1a14_, false ) ) {
															line._f138f_.state =
																_c80_._c82_.State.Selected;

															int selectedPoint =
																_f1aeb_( _f1a15_, -1 );

															if ( selectedPoint >= 0 &&
																 selectedPoint < line._f138f_.point.Count )
																line._f138f_._f843_ = selectedPoint;
														}
													}
												}

												// A non-empty Adjust element is skipped whole so
												// that reading resumes after it.
												if ( !input.IsEmptyElement )
													_f1b6a_();
											} else {
												_f1b6a_();
											}
										} else if ( input.NodeType == XmlNodeType.EndElement )
											// Признак конца секции Documents.
											break;
									}
								}
							} else if ( input.Name == _f19ae_ || input.Name == _f19af_ ) {
								// Сведения о создавшем файл приложении.
								if ( filename != null ) {
									// Creator name and version are recorded only for files. For
									// the one creator name checked below, the description becomes
									// "~" plus the file name without extension, so "Valve.xml"
									// gives "~Valve".
									_f1aa8_ = _f1ae0_( _f19b0_, "" );
									if ( _f1aa8_ == "Symbol Editor" )
										description = "~" + Path.GetFileNameWithoutExtension( filename );
									_f1aa9_ = _f1ae0_( _f19b1_, "" );
								}
							} else {
								_f1b6a_();
							}
						} else if ( input.NodeType == XmlNodeType.EndElement )
							break;
					}
				} catch {
				}

				// Если документ на диске, освобождаем файл.
				if ( filename != null ) {
					// Only a reader opened for a disk file is closed. A caller-supplied reader
					// stays open for the caller.
					input.Close();
					input = null;
				}
			} catch {
			}

			// Проверяем полученное.
			if ( !headerFound && components.Count < 1 && symbols.Count < 1 ) {
				// Завершаем работу.
				return null;
			}

			// Создаем схему.
			GalriVia._c64_ result = new GalriVia._c64_( _f4a4_ );

			// Минимальный набор необходимых элементов.
			if ( components.Count < 1 && symbols.Count > 0 ) {
				// Reached only when a header, component or symbol was read. With symbols but no
				// components, the first micro symbol is wrapped in a _cfc_ component, and each of
				// its connectors gets a back-reference to that holder.
				FTComponent holder = new FTComponent(
											_c84_._f13cd_._cfc_ );
				holder._f138f_ =
					(FTComponent._c87_) symbols[0];

				components.Add( holder );

				foreach ( _c9c_ conn in holder ) {
					conn.component = holder;
				}
			}

			// Список объектов.
			result._f30a_ = components;

			// Инициализация списка тегов.
			GalriVia._c64_._f131a_( components );

			// Ссылки кабелей и терминалов.
			foreach ( _s33_ cableRef in cableRefs ) {
				// Each cable reference finds its component by key _f1b05_. With an attribute, the
				// tag text is "designation.id", or the name when the id is empty, so "W1" with
				// name "Core" gives "W1.Core". Without one, it is the designation plus
				// _cbf_._f181d_. A failure on one reference is swallowed.
				FTComponent comp =
					(FTComponent) componentsById[cableRef._f1b05_];
				if ( comp != null ) {
					comp._f15bc_ = cableRef.comp;
					if ( cableRef.attrib != null ) {
						cableRef.attrib._f1595_ = comp;
						try {
							comp._f138f_._f1562_._f142b_ = new string[1] {
								cableRef.comp.designation + "." +
									( cableRef.attrib.id != null && cableRef.attrib.id.Length > 0 ?
									  cableRef.attrib.id :
									  cableRef.attrib.name )
							};

							comp._f138f_._f1562_._f142d_ = new long[1] {
								cableRef.attrib.ID
							};
						} catch {
						}
					} else {
						cableRef.comp._f1369_ = comp;
						try {
							comp._f138f_._f1562_._f142b_ = new string[1] {
								cableRef.comp.designation + _cbf_._f181d_
							};

							comp._f138f_._f1562_._f142d_ = new long[1] {
								cableRef.comp.ID
							};
						} catch {
						}
					}
				}
			}

			// Контакты и выводы.
			foreach ( _s32_ connectorRef in connectorRefs ) {
				// The tag text joins the owning component's designation, a dot and the connector
				// designation, then _cbf_._f181d_. "K1" and "13" give "K1.13" followed by that
				// suffix.
				FTComponent comp2 =
					(FTComponent) componentsById[connectorRef._f1b05_];
				if ( comp2 != null ) {
					comp2._f15bc_ = connectorRef.con;
					connectorRef.con._f1625_ = comp2;
					try {
						comp2._f138f_._f1562_._f142b_ = new string[1] {
							connectorRef.con.component.designation + "." +
								connectorRef.con.designation + _cbf_._f181d_
						};

						comp2._f138f_._f1562_._f142d_ = new long[1] {
							connectorRef.con.ID
						};
					} catch {
					}
				}
			}

			// Ссылки визуализаций линий.
			foreach ( _s34_ lineRef in lineRefs ) {
				// A line reference is resolved only when both its component and its line,
				// registered by template id during reading, exist.
				FTComponent comp3 =
					(FTComponent) componentsById[lineRef._f1b05_];
				if ( comp3 != null &&
					 linesById.ContainsKey( lineRef._f1b06_ ) ) {
					_c80_ graph =
						(_c80_) linesById[lineRef._f1b06_];
					comp3._f15bc_ = graph;

					if ( lineRef.attrib != null ) {
						lineRef.attrib._f1595_ = comp3;
						try {
							comp3._f138f_._f1562_._f142b_ = new string[1] {
								graph.designation + "." +
									( lineRef.attrib.id != null && lineRef.attrib.id.Length > 0 ?
									  lineRef.attrib.id :
									  lineRef.attrib.name )
							};

							comp3._f138f_._f1562_._f142d_ = new long[1] {
								lineRef.attrib.ID
							};
						} catch {
						}
					} else {
						graph._f1369_ = comp3;
						try {
							comp3._f138f_._f1562_._f142b_ = new string[1] {
								lineRef.line.designation + _cbf_._f181d_
							};

							comp3._f138f_._f1562_._f142d_ = new long[1] {
								lineRef.line.ID
							};
						} catch {
						}
					}
				}
			}

			// Таблицы.
			if ( _f1aa7_ ) {
				// Only with _f1aa7_ set: IDs read from the file are looked up as "O" + number and
				// replaced by that component's current ID. 42 looks up "O42". Unmatched IDs are
				// left as they are. The owner number _f49f_ is remapped the same way when it is
				// positive.
				foreach ( FTComponent comp in components ) {
					try {
						if ( comp._f138f_._f1562_ != null &&
							 comp._f138f_._f1562_._f142d_ != null ) {
							for ( int i = 0; i < comp._f138f_._f1562_._f142d_.Length; i++ ) {
								long ID = comp._f138f_._f1562_._f142d_[i];
								FTComponent target =
									(FTComponent) componentsById["O" + ID.ToString()];
								if ( target != null )
									comp._f138f_._f1562_._f142d_[i] = target.ID;
							}
						}
					} catch {
					}

					try {
						if ( comp._f15cf_._f49f_ > 0 ) {
							long OID = comp._f15cf_._f49f_;
							FTComponent owner =
								(FTComponent) componentsById["O" + OID.ToString()];
							if ( owner != null )
								comp._f15cf_._f49f_ = owner.ID;
						}
					} catch {
					}
				}
			}

			// Intersections.
			foreach ( FTComponent comp in components ) {
				// A positive target number is remapped only when the target component yields a
				// connector from _f161d_. That connector's ID is then stored in _f6c_.
				foreach ( _c9c_ conduit in comp ) {
					try {
						if ( conduit._f1624_ != null &&
							 conduit._f1624_._f1620_ > 0 ) {
							FTComponent target =
								(FTComponent) componentsById["O" + conduit._f1624_._f1620_.ToString()];
							if ( target != null ) {
								_c9c_ targetConn = target._f161d_();

								if ( targetConn != null ) {
									conduit._f1624_._f1620_ = target.ID;
									conduit._f1624_._f6c_ = targetConn.ID;
								}
							}
						}
					} catch {
					}
				}
			}

			// Листовые соединения.
			foreach ( FTComponent comp in components ) {
				// For _e68_ components, the missing _c94_ block is created first. The start and
				// end "component.connector" strings are then turned into connector IDs in the same
				// way as Adjust references, and unresolved ones keep their previous values.
				if ( comp._f13cf_ == _c84_._f13cd_._e68_ ) {
					if ( comp._e68_ == null )
						comp._e68_ = new FTComponent._c94_();

					string startRef = comp._e68_._f136d_;
					if ( !string.IsNullOrEmpty( startRef ) ) {
						string [] startParts = startRef.Split( '.' );
						if ( startParts.Length > 1 ) {
							FTComponent startTarget =
								(FTComponent) componentsById[startParts[0]];
							if ( startTarget != null ) {
								string startConnName =
									startRef.Substring( startRef.IndexOf( '.' ) + 1 );
								_c9c_ startConn =
									startTarget._f161c_( startConnName );
								if ( startConn != null )
									comp._e68_._f136b_ = startConn.ID;
							}
						}
					}

					string endRef = comp._e68_._f1372_;
					if ( !string.IsNullOrEmpty( endRef ) ) {
						string [] endParts = endRef.Split( '.' );
						if ( endParts.Length > 1 ) {
							FTComponent endTarget =
								(FTComponent) componentsById[endParts[0]];
							if ( endTarget != null ) {
								string endConnName =
									endRef.Substring( endRef.IndexOf( '.' ) + 1 );
								_c9c_ endConn =
									endTarget._f161c_( endConnName );
								if ( endConn != null )
									comp._e68_._f1370_ = endConn.ID;
							}
						}
					}
				}
			}

			// Ответвления.
			foreach ( FTComponent comp in components ) {
				// Branch terminals and multi-pair cables have their stored numbers remapped
				// through "O" + number. Zero, negative or unknown numbers are left unchanged.
				if ( comp._f13cf_ == _c84_._f13cd_._e69_ &&
					 comp._e69_ != null &&
					 comp._e69_.terminals != null ) {
					foreach ( FTComponent._c95_._c96_ terminal in comp._e69_.terminals ) {
						if ( terminal._f65_ > 0 &&
							 componentsById.ContainsKey( "O" + terminal._f65_ ) ) {
							FTComponent target =
								(FTComponent) componentsById["O" + terminal._f65_];
							if ( target != null )
								terminal._f65_ = target.ID;
						}
					}
				}
			}

			// Многопары.
			foreach ( FTComponent comp in components ) {
				if ( comp._f13cf_ == _c84_._f13cd_._e70_ &&
					 comp._e70_ != null &&
					 comp._e70_.cables != null ) {
					foreach ( FTComponent._c99_._c9a_ cable in comp._e70_.cables ) {
						if ( cable._f65_ > 0 &&
							 componentsById.ContainsKey( "O" + cable._f65_ ) ) {
							FTComponent target =
								(FTComponent) componentsById["O" + cable._f65_];
							if ( target != null )
								cable._f65_ = target.ID;
						}
					}
				}
			}

			// Адреса.
			foreach ( FTComponent comp in components ) {
				// Both address references on a connector's line are resolved to connector IDs. A
				// line shared by two connectors is resolved twice and gives the same result.
				foreach ( _c9c_ conn in comp ) {
					if ( conn.line != null &&
						 conn.line._f1374_ != null ) {
						_c80_ address = conn.line;
						string dt = address._f1374_._f136d_;
						if ( !string.IsNullOrEmpty( dt ) ) {
							string [] sa = dt.Split( '.' );
							if ( sa.Length > 1 ) {
								FTComponent target =
									(FTComponent) componentsById[sa[0]];
								if ( target != null ) {
									string connName =
										dt.Substring( dt.IndexOf( '.' ) + 1 );
									_c9c_ targetConn =
										target._f161c_( connName );
									if ( targetConn != null )
										address._f1374_._f136b_ = targetConn.ID;
								}
							}
						}

						dt = address._f1374_._f1372_;
						if ( !string.IsNullOrEmpty( dt ) ) {
							string [] endParts = dt.Split( '.' );
							if ( endParts.Length > 1 ) {
								FTComponent target =
									(FTComponent) componentsById[endParts[0]];
								if ( target != null ) {
									string endConnName =
										dt.Substring( dt.IndexOf( '.' ) + 1 );
									_c9c_ endConn =
										target._f161c_( endConnName );
									if ( endConn != null )
										address._f1374_._f1370_ = endConn.ID;
								}
							}
						}
					}
				}
			}

			// Обработка линий, которые не должны отображаться
			// в записанном варианте и вырожденных соединений.
			_c64_._c65_<FTComponent> comps =
				new _c64_._c65_<FTComponent>();

			// Invisible components with no _f15bc_ link, other than the branch and multi-pair
			// kinds, are gathered first and removed in a second loop rather than during the
			// enumeration of components.
			foreach ( FTComponent comp in components ) {
				if ( ! comp._f138f_.visible &&
					 comp._f15bc_ == null &&
					 comp._f13cf_ != _c84_._f13cd_._e69_ &&
					 comp._f13cf_ != _c84_._f13cd_._e70_ )
					comps.Add( comp );
			}

			// Each removed component is also taken out of its parent's child list, so no parent
			// keeps a reference to it.
			foreach ( FTComponent comp in comps ) {
				if ( comp._f1599_ != null )
					comp._f1599_._f1598_.Remove( comp );

				components.Remove( comp );
			}

			// Обработка имеющих обозначения схем размыкателей,
			// считавшихся сложными элементами до версии 1.5.
			bool ts = _c64_._f11bf_( components );

			// Удаление слоя описания схемы, генерируемой
			// представлениями сложных элементов.
			if ( ts ) result._f10e0_ = true;

			// Работа с адресами.
			foreach ( FTComponent comp in components ) {
				// _e67_ components get _f13da_ when _f160c_ with _cbf_._f1829_ returns a positive
				// count.
				if ( comp._f13cf_ == _c84_._f13cd_._e67_ &&
					 comp._f160c_( _cbf_._f1829_ ) > 0 )
					comp._f13da_ = true;
			}

			// Обработка компонентов, считавшихся сложными элементами
			// до версии 1.7.
			foreach ( FTComponent comp in components ) {
				// Components whose MoName has one of two prefixes get a fixed symbol name and type
				// string. Valves also get a gate mapping on each _e73_ connector from its _f1623_
				// direction.
				if ( comp._f1606_ != null &&
					 comp._f1606_.MoName != null ) {
					if ( comp._f1606_.MoName.StartsWith( "Pneu.DirectionalValve." ) ) {
						comp._f1368_.sym_name = "CONFDV";

						if ( comp._f1607_ == null )
							comp._f1607_ = new FTComponent._c8d_();

						comp._f1607_._f1589_ = "directional-valve";

						foreach ( _c9c_ conn in comp ) {
							try {
								if ( conn._febf_ == _c84_._f13ce_._e73_ ) {
									if ( conn._f1624_ == null )
										conn._f1624_ = new _c9c_._c9d_();

									conn._f1624_._f161e_ = "solenoid-valve-coil-target";

									// The direction is horizontal when |X| > |Y|. (-1,0) and (0,1)
									// give Y1, and (1,0) and (0,-1) give Y2. (1,1) is not
									// horizontal and has Y > 0, so it gives Y1.
									bool horizontal =
										System.Math.Abs( conn._f138f_._f1623_.X ) >
										System.Math.Abs( conn._f138f_._f1623_.Y );

									if ( horizontal && conn._f138f_._f1623_.X < 0 ||
										 !horizontal && conn._f138f_._f1623_.Y > 0 ) {
										conn.MoGateMapping = "Y1";
										conn._f1624_.description = "~ElectricValveActuation";
										conn._f1624_._f1622_ = true;
									} else {
										conn.MoGateMapping = "Y2";
										conn._f1624_.description = "~ElectricValveActuation";
										conn._f1624_._f1622_ = false;
									}
								}
							} catch {
							}
						}
					} else if ( comp._f1606_.MoName.StartsWith( "Pneu.Actuator" ) ) {
						// Components with the second prefix get only a symbol name and type
						// string, and their connectors are left unchanged.
						comp._f1368_.sym_name = "CONFCYL";

						if ( comp._f1607_ == null )
							comp._f1607_ = new FTComponent._c8d_();

						comp._f1607_._f1589_ = "cylinder";
					}
				}
			}

			// Имя сохраняемого документа.
			result.file_name = filename;

			// Параметры файла.
			if ( filename != null && File.Exists( filename ) ) {
				// The file's last write time in UTC is stored as a Windows file time count. It is
				// set only when a file name was given and the file still exists.
				DateTime fdt = File.GetLastWriteTimeUtc( filename );
				result._f1185_ = fdt.ToFileTime();
			}

			// Initial scale of background layer coordinates in
			// the original drawing program units.
			result._f1098_ = initialScale;

			// The unit of the background layer coordinates.
			result._f1099_ = backgroundUnit;

			// Служебная информация.
			result._f8a6_ = timeCreated;
			// Header values are copied onto the result even when null.
			result._f8a7_ = timeModified;
			result._f8a8_ = drawerFile;
			result._f1190_ = fileType;
			result._f1112_ = drawRight;
			result._f1114_ = labelMode;
			result._fdeb_ = printSettings;
			result._f10b2_ = validity;
			result._f10b0_ = designationFormat;
			result._f109a_ = equipment1;
			result._f109c_ = equipment2;
			result._f109b_ = equipment3;
			result._f8a3_ = application;
			result._f1191_ = catalogue;

			// Fasteners, dialogs and the symbol table are assigned only when something was read,
			// so the result otherwise keeps its own defaults.
			if ( fasteners.Count > 0 )
				result._f160a_ = fasteners;

			if ( description != null )
				result.description = description;
			if ( headerText != null )
				result._f118a_ = headerText;
			if ( !string.IsNullOrEmpty( extraText1 ) )
				result._f110f_ = extraText1;
			if ( !string.IsNullOrEmpty( extraText2 ) )
				result._f1110_ = extraText2;
			// Zero unless the header supplied an ID and _f1aa6_ allowed reading it.
			result._f110e_ = documentId;

			// Список описаний слоев.
			result.Layers = layers;

			// Уровень, на котором расположен список компонентов,
			// в котором выполняется поиск элементов.
			result._f113f_ = searchLevel;

			// Двунаправленность поиска элементов по загруженному документу.
			result._f1140_ = searchBothWays;

			// Признак особого действия - скрытое сохранение изменений.
			result._f973_ = hiddenSave;

			// Список описаний диалогов.
			if ( dialogs.Count > 0 )
				result._f113d_ = dialogs;

			// Таблица символов.
			if ( symbolTable != null )
				result._f118e_ = symbolTable;

			// Распутывание элементов.
			result._f30a_ =
				_c64_._f1314_( result._f30a_, worker );

			// Постобработка информационных потоков 1.6.20.0.
			if ( _f1aa8_ != "Symbol Editor" ) {
				// The component list passes through _f1314_, then _f1310_ (except for the special
				// creator), then _f12dc_. Each step works on the previous step's output, so their
				// order matters.
				result._f30a_ =
					_c64_._f1310_( result._f30a_, worker );
			}

			// Расписывание данных таблиц.
			_c64_._f12dc_( result._f30a_, null );

			// Формирование списка объектов, относящихся
			// к историческим.
			_c64_._c65_<FTComponent> historic =
				new _c64_._c65_<FTComponent>();
			// An _e6a_ component whose extent passes _cc1_._f1855_ is removed together with its
			// _f15a6_ children. This is blocked if any child has a layer with _f1523_ > 0, which
			// also logs an error. The break leaves only that child's layer loop.
			foreach ( FTComponent comp in result._f30a_ ) {
				if ( comp._f13cf_ == _c84_._f13cd_._e6a_ &&
					 _cc1_._f1855_( comp._f138f_.extent ) ) {
					bool removable = true;

					foreach ( FTComponent comp2 in comp._f15a6_ ) {
						if ( comp2._f138f_.Layers != null &&
							 comp2._f138f_.Layers.Length > 0 ) {
							foreach ( FTComponent._c87_._c89_ layer in comp2._f138f_.Layers ) {
								if ( layer._f1523_ > 0 ) {
									removable = false;
									_cc4_.Error( "._f1523_ > 0" );
									break;
								}
							}
						}
					}

					if ( removable ) {
						historic.Add( comp );
						historic.AddRange( comp._f15a6_ );
					}
				}
			}

			// The same two-step removal is used here, including removal from the parent's child
			// list.
			foreach ( FTComponent comp in historic ) {
				if ( comp._f1599_ != null )
					comp._f1599_._f1598_.Remove( comp );

				result._f30a_.Remove( comp );
			}

			// Восстановление имени объекта гарниутры.
			try {
				// Only for streams: when the description starts with one of the two prefixes and
				// exactly one parentless, unlinked _cfc_ component exists with an empty sym_name,
				// that name is set to the description without "~". "~EN_Relay" gives "EN_Relay". A
				// second candidate cancels the change.
				if ( filename == null ) {
					if ( result.description != null &&
						 result.description.Length > 0 ) {
						string name = result.description;

						if ( name.StartsWith( "~0099" ) ||
							 name.StartsWith( "~EN_" ) ) {
							FTComponent single = null;

							foreach ( FTComponent comp in result._f30a_ ) {
								if ( comp._f1599_ == null &&
									 comp._f13cf_ == _c84_._f13cd_._cfc_ &&
									 comp._f15bc_ == null ) {
									if ( single != null ) {
										single = null;
										break;
									} else
										single = comp;
								}
							}

							if ( single != null &&
								 string.IsNullOrEmpty( single._f1368_.sym_name ) )
								single._f1368_.sym_name = name.Substring( 1 );
						}
					}
				}
			} catch {
			}

			// Восстановление текста позиционных элементов.
			try {
				// For qualifying components, text is rebuilt by _f13f8_. When the first text line
				// contains the marker string, the flag _f1424_ is cleared instead. Failures are
				// swallowed one component at a time.
				foreach ( FTComponent comp in result._f30a_ ) {
					if ( comp._f138f_._f1562_ != null &&
						 (int) comp._f138f_._f1562_._f1434_ == 0 &&
						 !comp._f15a2_()._f159d_ &&
						 comp._f138f_._f1562_._f1424_ ) {
						try {
							if ( comp._f138f_._f1562_._f1232_ != null &&
								 comp._f138f_._f1562_._f1232_.Length > 0 &&
								 comp._f138f_._f1562_._f1232_[0].Contains(
									   "IXLETIA KURZ Stiftung" ) )
								comp._f138f_._f1562_._f1424_ = false;
							else
								comp._f138f_._f13f8_();
						} catch { }
					}
				}
			} catch {
			}

			// Обработка признаков выходов компонентов,
			// соответствующих выходам сложных элементов.
			_c64_._f1113_ mode = result._f1114_;

			// Components linked to a connector keep their previous visibility in _f13e9_. Mode All
			// shows them, mode _e51_ keeps the previous value, and any other mode hides them.
			foreach ( FTComponent comp in result._f30a_ ) {
				if ( ( comp._f15bc_ ) != null &&
					 ( comp._f15bc_ is _c9c_ ) ) {
					comp._f138f_._f13e9_ = comp._f138f_.visible;
					comp._f138f_.visible =
						mode == _c64_._f1113_.All ||
						( mode == _c64_._f1113_._e51_ &&
						  comp._f138f_._f13e9_ );
				}
			}

			// Вспомогательный флаг.
			bool ok = false;

			// _f12b0_ runs over the final list unless _f1aac_ is set.
			if ( ! _f1aac_ )
				_c64_._f12b0_(
					result._f30a_,
					result,
					ref ok,
					null );

			// Сброс структуры.
			result._f10c1_();

			// Установка признака изменений файла.
			if ( !string.IsNullOrEmpty( result._f8a8_ ) ||
				 !string.IsNullOrEmpty( result._f8a6_ ) ||
				 !string.IsNullOrEmpty( result._f8a7_ ) ) {
				// The changed flag is set when any service string is present. Otherwise it is set
				// when the first component found has one of the listed flags or kinds.
				result._f1116_ = true;
			} else {
				foreach ( FTComponent comp in result._f30a_ ) {
					if ( comp._f159f_ ||
						 comp._f1607_ != null && comp._f1607_._f158b_ ||
						 comp._f13cf_ == _c84_._f13cd_._e6f_ ||
						 comp._f13cf_ == _c84_._f13cd_._e70_ ||
						 comp._f13cf_ == _c84_._f13cd_._e68_ ||
						 comp._f13cf_ == _c84_._f13cd_._e69_ ||
						 comp._f13cf_ == _c84_._f13cd_._e71_ ||
						 comp._f13cf_ == _c84_._f13cd_._e6c_ ||
						 comp._f13cf_ == _c84_._f13cd_.Table ) {
						result._f1116_ = true;
						break;
					}
				}
			}

			// Correcting broken coordinate space in version 1.6.21
			// and earlier versions.
			if ( _f1aa8_ == "Symbol Editor" &&
				 _cc1_._f1843_( _f1aa9_, "1.6.21.0" ) < 0 ) {
				// Scale background layers.
				foreach ( FTComponent comp in result._f30a_ ) {
					// For the special creator below the version threshold, as compared by
					// _cc1_._f1843_, layer reference points are scaled by the Grid-derived initial
					// scale. With a scale of 2, (5,7) becomes (10,14).
					if ( comp._f138f_.Layers != null )
					foreach ( FTComponent._c87_._c89_ layer in comp._f138f_.Layers ) {
						layer.reference_x *= result._f1098_;
						layer.reference_y *= result._f1098_;
					}
				}
			}

			// The returned document has every reference resolved that could be found.
			return result;
		}
	}
}
