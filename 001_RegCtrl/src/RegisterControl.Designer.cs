#pragma warning disable 1591

namespace RegCtrl
{
    public partial class RegisterControl : System.Windows.Forms.UserControl
    {
        
        #region Import

        public string m_strTranslations = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n\r\n" +
                                   "<translation languages=\"DE,ENUS,RO,PL,RU,ES,FR,PTBR,SK,SL,RS,JA,ZHCN\">\r\n\r\n" +

                                   "<text ident=\"~header\"\r\n" +
                                   "   DE=\"Zallevia Didactic Software Registrierung\"\r\n" +
                                   "   ENUS=\"Zallevia Didactic Software Registration\"\r\n" +
                                   "  RO=\"Inregistrare Zallevia Didactic Software\"\r\n" +
                                   "  PL=\"Rejestracja oprogramowania Zallevia Didactic\"\r\n" +
                                   "  RU=\"Регистрация ПО Zallevia Didactic\"\r\n" +
                                   "  ES=\"Registro de software de Zallevia Didactic\"\r\n" +
                                   "  FR=\"Inscription au logiciel Zallevia Didactic\"\r\n" +
                                   "  PTBR=\"Registro de Software Zallevia Didactic\"\r\n" +
                                   "  SK=\"Registrácia softvéru Zallevia Didactic\"\r\n" +
                                   "  SL=\"Registracija Zallevia Didactic Software\"\r\n" +
                                   "  RS=\"Zallevia Didactic registracija softvera\"\r\n" +
                                   "  JA=\"フエストディダクティックソフトウエア登録\"\r\n" +
                                   "ZHCN=\"Zallevia Didactic软件注册\"\r\n" +
                                   "/>\r\n" +

                                    "  <text ident=\"~chooseYourLanguage\"\r\n" +
                                    "  DE=\"Wählen Sie Ihre Sprache\"\r\n" +
                                    "  ENUS=\"Choose your language\"\r\n" +
                                    "  RO=\"Alegeti limba\"\r\n" +
                                    "  PL=\"Proszę wybrać język\"\r\n" +
                                    "  RU=\"Выберите язык\"\r\n" +
                                    "  ES=\"Seleccione un idioma\"\r\n" +
                                    "  FR=\"Veuillez sélectionner la langue voulue\"\r\n" +
                                    "  PTBR=\"Escolha seu idioma\"\r\n" +
                                    "  SK=\"Zvoľte svoj jazyk\"\r\n" +
                                    "  SL=\"Izberite vaš jezik\"\r\n" +
                                    "  RS=\"Odaberite jezik\"\r\n" +
                                    "  JA=\"言語選択\"\r\n" +
                                    "ZHCN=\"请选择您的语言\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~send\"\r\n" +
                                    "  DE=\"Registrieren\"\r\n" +
                                    "  ENUS=\"Register\"\r\n" +
                                    "  RO=\"Inregistrare\"\r\n" +
                                    "  PL=\"Zarejestruj\"\r\n" +
                                    "  RU=\"Регистрация\"\r\n" +
                                    "  ES=\"Registrar\"\r\n" +
                                    "  FR=\"Enregistrement\"\r\n" +
                                    "  PTBR=\"Registrar\"\r\n" +
                                    "  SK=\"Registrovať\"\r\n" +
                                    "  SL=\"Registriranje\"\r\n" +
                                    "  RS=\"Registracija\"\r\n" +
                                    "  JA=\"登録\"\r\n" +
                                    "ZHCN=\"注册\"\r\n" +
                                    "/>\r\n" +

									"<text ident=\"~skip\"\r\n" +
                                    "  DE=\"Überspringen\"\r\n" +
                                    "  ENUS=\"Skip\"\r\n" +
                                    "  RO=\"Treci peste\"\r\n" +
                                    "  PL=\"Pomiń\"\r\n" +
                                    "  RU=\"Пропустить\"\r\n" +
                                    "  ES=\"Obviar\"\r\n" +
                                    "  FR=\"Sauter\"\r\n" +
                                    "  PTBR=\"Pular\"\r\n" +
                                    "  SK=\"Preskočiť\"\r\n" +
                                    "  SL=\"Preskoči\"\r\n" +
                                    "  RS=\"Preskočiti\"\r\n" +
                                    "  JA=\"スキップ\"\r\n" +
                                    "ZHCN=\"跳过\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~abbrechen\"\r\n" +
                                    "  DE=\"Abbrechen\"\r\n" +
                                    "  ENUS=\"Cancel\"\r\n" +
                                    "  RO=\"Anulare\"\r\n" +
                                    "  PL=\"Anuluj\"\r\n" +
                                    "  RU=\"Отмена\"\r\n" +
                                    "  ES=\"Cancelar\"\r\n" +
                                    "  FR=\"Annuler\"\r\n" +
									"  PTBR=\"Cancelar\"\r\n" +
                                    "  SK=\"Prerušiť\"\r\n" +
                                    "  SL=\"Prekini\"\r\n" +
                                    "  RS=\"Otkazati\"\r\n" +
                                    "  JA=\"キャンセル\"\r\n" +
                                    "ZHCN=\"取消\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~country\"\r\n" +
                                    "  DE=\"Land\"\r\n" +
                                    "  ENUS=\"Country\"\r\n" +
                                    "  RO=\"Tara\"\r\n" +
                                    "  PL=\"Kraj\"\r\n" +
                                    "  RU=\"Страна\"\r\n" +
                                    "  ES=\"País\"\r\n" +
                                    "  FR=\"Pays\"\r\n" +
                                    "  PTBR=\"País\"\r\n" +
                                    "  SK=\"Krajina\"\r\n" +
                                    "  SL=\"Država\"\r\n" +
                                    "  RS=\"Jezik\"\r\n" +
                                    "  JA=\"国\"\r\n" +
                                    "ZHCN=\"国家\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~street\"\r\n" +
                                    "  DE=\"Straße\"\r\n" +
                                    "  ENUS=\"Street\"\r\n" +
                                    "  RO=\"Strada\"\r\n" +
                                    "  PL=\"Ulica\"\r\n" +
                                    "  RU=\"Улица\"\r\n" +
                                    "  ES=\"Calle\"\r\n" +
                                    "  FR=\"Rue\"\r\n" +
									"  PTBR=\"Endereço\"\r\n" +
                                    "  SK=\"Ulica\"\r\n" +
                                    "  SL=\"Ulica\"\r\n" +
                                    "  RS=\"Ulica\"\r\n" +
                                    "  JA=\"街\"\r\n" +
                                    "ZHCN=\"街道\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~city\"\r\n" +
                                    "  DE=\"Ort\"\r\n" +
                                    "  ENUS=\"City\"\r\n" +
                                    "  RO=\"Oras\"\r\n" +
                                    "  PL=\"Miasto\"\r\n" +
                                    "  RU=\"Город\"\r\n" +
                                    "  ES=\"Ciudad\"\r\n" +
                                    "  FR=\"Lieu\"\r\n" +
                                    "  PTBR=\"Cidade\"\r\n" +
                                    "  SK=\"Miesto\"\r\n" +
                                    "  SL=\"Kraj\"\r\n" +
                                    "  RS=\"Grad\"\r\n" +
                                    "  JA=\"市\"\r\n" +
                                    "ZHCN=\"城市\"\r\n" +
                                    "/>\r\n" +

									"  <text ident=\"~strasse\"\r\n" +
                                    "  DE=\"Straße\"\r\n" +
                                    "  ENUS=\"Street\"\r\n" +
                                    "  RO=\"Strada\"\r\n" +
                                    "  PL=\"Ulica\"\r\n" +
                                    "  RU=\"Улица\"\r\n" +
                                    "  ES=\"Calle\"\r\n" +
                                    "  FR=\"Rue\"\r\n" +
									"  PTBR=\"Endereço\"\r\n" +
                                    "  SK=\"Ulica\"\r\n" +
                                    "  SL=\"Ulica\"\r\n" +
                                    "  RS=\"Ulica\"\r\n" +
                                    "  JA=\"街\"\r\n" +
                                    "ZHCN=\"街道\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~name\"\r\n" +
                                    "  DE=\"Name\"\r\n" +
                                    "  ENUS=\"Name\"\r\n" +
                                    "  RO=\"Nume\"\r\n" +
                                    "  PL=\"Nazwisko\"\r\n" +
                                    "  RU=\"Фамилия\"\r\n" +
                                    "  ES=\"Apellido\"\r\n" +
                                    "  FR=\"Nom\"\r\n" +
                                    "  PTBR=\"Sobrenome\"\r\n" +
                                    "  SK=\"Priezvisko\"\r\n" +
                                    "  SL=\"Ime\"\r\n" +
                                    "  RS=\"Ime\"\r\n" +
                                    "  JA=\"名称\"\r\n" +
                                    "ZHCN=\"姓\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~forename\"\r\n" +
                                    "  DE=\"Vorname\"\r\n" +
                                    "  ENUS=\"First name\"\r\n" +
                                    "  RO=\"Prenume\"\r\n" +
                                    "  PL=\"Imię\"\r\n" +
                                    "  RU=\"Имя\"\r\n" +
                                    "  ES=\"Nombre\"\r\n" +
                                    "  FR=\"Prénom\"\r\n" +
                                    "  PTBR=\"Nome\"\r\n" +
                                    "  SK=\"Meno\"\r\n" +
                                    "  SL=\"Ime\"\r\n" +
                                    "  RS=\"Ime\"\r\n" +
                                    "  JA=\"名\"\r\n" +
                                    "ZHCN=\"名\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~phone\"\r\n" +
                                    "  DE=\"Telefon\"\r\n" +
                                    "  ENUS=\"Phone\"\r\n" +
                                    "  RO=\"Telefon\"\r\n" +
                                    "  PL=\"Nr. telefonu\"\r\n" +
                                    "  RU=\"Телефон\"\r\n" +
                                    "  ES=\"Teléfono\"\r\n" +
                                    "  FR=\"Téléphone\"\r\n" +
									"  PTBR=\"Telefone\"\r\n" +
                                    "  SK=\"Telefón\"\r\n" +
                                    "  SL=\"Telefon\"\r\n" +
                                    "  RS=\"Telefon\"\r\n" +
                                    "  JA=\"電話\"\r\n" +
                                    "ZHCN=\"电话\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~fax\"\r\n" +
                                    "  DE=\"Fax\"\r\n" +
                                    "  ENUS=\"Fax\"\r\n" +
                                    "  RO=\"Fax\"\r\n" +
                                    "  PL=\"Fax\"\r\n" +
                                    "  RU=\"Факс\"\r\n" +
                                    "  ES=\"Fax\"\r\n" +
                                    "  FR=\"Fax\"\r\n" +
									"  PTBR=\"Fax\"\r\n" +
                                    "  SK=\"Fax\"\r\n" +
                                    "  SL=\"Fax\"\r\n" +
                                    "  RS=\"Faks\"\r\n" +
                                    "  JA=\"ファックス\"\r\n" +
                                    "ZHCN=\"传真\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~zip\"\r\n" +
                                    "  DE=\"PLZ\"\r\n" +
                                    "  ENUS=\"ZIP\"\r\n" +
                                    "  RO=\"Cod postal\"\r\n" +
                                    "  PL=\"Kod pocztowy\"\r\n" +
                                    "  RU=\"Индекс\"\r\n" +
                                    "  ES=\"Código postal\"\r\n" +
                                    "  FR=\"CP\"\r\n" +
                                    "  PTBR=\"CEP\"\r\n" +
                                    "  SK=\"PSČ\"\r\n" +
                                    "  SL=\"Poštna št.\"\r\n" +
                                    "  RS=\"Poštanski broj\"\r\n" +
                                    "  JA=\"ZIP\"\r\n" +
                                    "ZHCN=\"压缩文件\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~mail\"\r\n" +
                                    "  DE=\"Mail\"\r\n" +
                                    "  ENUS=\"EMail\"\r\n" +
                                    "  RO=\"Email\"\r\n" +
                                    "  PL=\"Adres e-mail\"\r\n" +
                                    "  RU=\"e-mail\"\r\n" +
                                    "  ES=\"E-mail\"\r\n" +
                                    "  FR=\"E-mail\"\r\n" +
									"  PTBR=\"Email\"\r\n" +
                                    "  SK=\"E-mail\"\r\n" +
                                    "  SL=\"Mail\"\r\n" +
                                    "  RS=\"e-mail\"\r\n" +
                                    "  JA=\"Eメール\"\r\n" +
                                    "ZHCN=\"邮箱\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~company\"\r\n" +
                                    "  DE=\"Firma,\\nSchule,\\nEinrichtung\"\r\n" +
                                    "  ENUS=\"Company,\\nSchool,\\nOrganisation\"\r\n" +
                                    "  RO=\"Firma,\\nScoala,\\nOrganizatie\"\r\n" +
                                    "  PL=\"Firma,\\nSzkoła,\\nOrganizacja\"\r\n" +
                                    "  RU=\"Название компании\"\r\n" +
                                    "  ES=\"Empresa,\\nEscuela,\\nInstitución\"\r\n" +
                                    "  FR=\"Société,\\nEcole,\\nEtablissement\"\r\n" +
                                    "  PTBR=\"Empresa\\nEscola\\nOrganização\"\r\n" +
                                    "  SK=\"Firma,\\nškola,\\norganizácia\"\r\n" +
                                    "  SL=\"Firma,\\nŠola,\\nUstanova\"\r\n" +
                                    "  RS=\"Kompanija,\\nškola,\\norganizacija\"\r\n" +
                                    "  JA=\"会社\\n学校\\n機関\"\r\n" +
                                    "ZHCN=\"公司/学校/组织\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~salutation\"\r\n" +
                                    "  DE=\"Anrede\"\r\n" +
                                    "  ENUS=\"Salutation\"\r\n" +
                                    "  RO=\"Mod de adresare\"\r\n" +
                                    "  PL=\"Zwrot grzecznościowy\"\r\n" +
                                    "  RU=\"Обращение\"\r\n" +
                                    "  ES=\"Encabezamiento\"\r\n" +
                                    "  FR=\"Civilité\"\r\n" +
                                    "  PTBR=\"Saudação\"\r\n" +
                                    "  SK=\"Oslovenie\"\r\n" +
                                    "  SL=\"Nagovor\"\r\n" +
                                    "  RS=\"Gosp/gđa\"\r\n" +
                                    "  JA=\"挨拶\"\r\n" +
                                    "ZHCN=\"致敬\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~title\"\r\n" +
                                    "  DE=\"Titel\"\r\n" +
                                    "  ENUS=\"Title\"\r\n" +
                                    "  RO=\"Titlu\"\r\n" +
                                    "  PL=\"Tytuł\"\r\n" +
                                    "  RU=\"Звание/степень\"\r\n" +
                                    "  ES=\"Título\"\r\n" +
                                    "  FR=\"Titre\"\r\n" +
                                    "  PTBR=\"Título\"\r\n" +
                                    "  SK=\"Titul\"\r\n" +
                                    "  SL=\"Naziv\"\r\n" +
                                    "  RS=\"Titula\"\r\n" +
                                    "  JA=\"タイトル\"\r\n" +
                                    "ZHCN=\"头衔\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~oeffnen\"\r\n" +
                                    "  DE=\"Öffnen\"\r\n" +
                                    "  ENUS=\"Open\"\r\n" +
                                    "  RO=\"Deschide\"\r\n" +
                                    "  PL=\"Otwórz\"\r\n" +
                                    "  RU=\"Открыть\"\r\n" +
                                    "  ES=\"Abrir\"\r\n" +
                                    "  FR=\"Ouverture\"\r\n" +
                                    "  PTBR=\"Abrir\"\r\n" +
                                    "  SK=\"Otvoriť\"\r\n" +
                                    "  SL=\"Odpri\"\r\n" +
                                    "  RS=\"Otvoriti\"\r\n" +
                                    "  JA=\"開く\"\r\n" +
                                    "ZHCN=\"打开\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~schliessen\"\r\n" +
                                    "  DE=\"Schließen\"\r\n" +
                                    "  ENUS=\"Close\"\r\n" +
                                    "  RO=\"Inchide\"\r\n" +
                                    "  PL=\"Zamknij\"\r\n" +
                                    "  RU=\"Закрыть\"\r\n" +
                                    "  ES=\"Cerrar\"\r\n" +
                                    "  FR=\"Fermer\"\r\n" +
                                    "  PTBR=\"Fechar\"\r\n" +
                                    "  SK=\"Zatvoriť\"\r\n" +
                                    "  SL=\"Zapri\"\r\n" +
                                    "  RS=\"Zatvoriti\"\r\n" +
                                    "  JA=\"閉じる\"\r\n" +
                                    "ZHCN=\"关闭\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~department\"\r\n" +
                                    "  DE=\"Abteilung\"\r\n" +
                                    "  ENUS=\"Department\"\r\n" +
                                    "  RO=\"Departament\"\r\n" +
                                    "  PL=\"Dział\"\r\n" +
                                    "  RU=\"Подразделение\"\r\n" +
                                    "  ES=\"Sección\"\r\n" +
                                    "  FR=\"Service\"\r\n" +
                                    "  PTBR=\"Departamento\"\r\n" +
                                    "  SK=\"Oddelenie\"\r\n" +
                                    "  SL=\"Oddelek\"\r\n" +
                                    "  RS=\"Odeljenje\"\r\n" +
                                    "  JA=\"部署\"\r\n" +
                                    "ZHCN=\"部门\"\r\n" +
                                    "/>\r\n" +

									"<text ident=\"~customerID\"\r\n" +
                                    "  DE=\"Kundennummer\\n(falls bekannt)\"\r\n" +
                                    "  ENUS=\"CustomerID\\n(if known)\"\r\n" +
                                    "  RO=\"Nr.client\\n(daca se cunoaste)\"\r\n" +
                                    "  PL=\"Nr. ID Klienta (jeśli znany)\"\r\n" +
                                    "  RU=\"ID клиента (если есть)\"\r\n" +
                                    "  ES=\"Número cliente\\n(en caso de conocerse)\"\r\n" +
                                    "  FR=\"Numéro de client\\n(si connu)\"\r\n" +
                                    "  PTBR=\"ID do Cliente\\n(se conhecida)\"\r\n" +
                                    "  SK=\"Číslo zákazníka\\n(pokiaľ je známe)\"\r\n" +
                                    "  SL=\"Številka kupca\\n(če je znana)\"\r\n" +
                                    "  RS=\"ID kupca (ukoliko je poznat)\"\r\n" +
                                    "  JA=\"客先ID\\n(もし解れば)\"\r\n" +
                                    "ZHCN=\"客户账号（如有）\"\r\n" +
                                    "/>\r\n" +

                                    "<text ident=\"~addressAlternative\"\r\n" +
                                    "  DE=\"Oder Adresse\"\r\n" +
                                    "  ENUS=\"Or address\"\r\n" +
                                    "  RO=\"Sau adresa\"\r\n" +
                                    "  PL=\"Bądź adres\"\r\n" +
                                    "  RU=\"или адрес\"\r\n" +
                                    "  ES=\"o dirección\"\r\n" +
                                    "  FR=\"Ou adresse\"\r\n" +
                                    "  PTBR=\"Outro endereço\"\r\n" +
                                    "  SK=\"Alebo adresa\"\r\n" +
                                    "  SL=\"Ali naslov\"\r\n" +
                                    "  RS=\"Ili adresa\"\r\n" +
                                    "  JA=\"又は住所\"\r\n" +
                                    "ZHCN=\"或地址\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~newsletterSelection\"\r\n" +
                                    "  DE=\"Ja, ich möchte über Newsletter zu Produkten, Services und Veranstaltungen von Zallevia Didactic informiert werden.\"\r\n" +
                                    "  ENUS=\"Yes, I'd like to be informed about products, services and events about Zallevia Didactic.\"\r\n" +
                                    "  RO=\"Da, doresc sa primesc informatii despre produsele, serviciile si evenimentele Zallevia Didactic\"\r\n" +
                                    "  PL=\"Tak, chcę być informowany o produktach, usługach i wydarzeniach związanych z Zallevia Didactic.\"\r\n" +
                                    "  RU=\"Да, я хочу получать информацию о новых продуктах, услугах и мероприятиях Zallevia Didactic\"\r\n" +
                                    "  ES=\"Sí, deseo recibir boletines de información sobre productos, servicios y eventos de Zallevia Didactic.\"\r\n" +
                                    "  FR=\"Oui, je souhaite recevoir la newsletter sur les produits, les services et les manifestations de Zallevia Didactic.\"\r\n" +
                                    "  PTBR=\"Sim, eu gostaria de receber informações sobre produtos, serviços e eventos da Zallevia Didactic.\"\r\n" +
                                    "  SK=\"Áno, chcem byť informovaný prostredníctvom letáku s novinkami o produktoch, službách a podujatiach portálu Zallevia Didactic.\"\r\n" +
                                    "  SL=\"Da, želim prejemati Newsletter o izdelkih, storitvah in informacije o prireditvah Zallevia Didactic.\"\r\n" +
                                    "  RS=\"Da, želeo bih da budem informisan o proizvodima, servisima, uslugama i dešavanjima u vezi sa Zallevia Didactic.\"\r\n" +
                                    "  JA=\"はい、私は、フェストディダクティックの製品、サービス、およびイベントについて通知されるようにしたいと思います。\"\r\n" +
                                    "ZHCN=\"是的，我愿意接受和FESTO Didactic相关的产品、服务和重大事项的通知\"\r\n" +
                                    "/>\r\n" +

                                    "<text ident=\"~sendLicenseSelection\"\r\n" +
                                    "  DE=\"Ja, ich stimme zu, dass die Seriennummern bzw. die Produkt-IDs meiner FluidSIM-Lizenzen an Zallevia Didactic übertragen werden.\"\r\n" +
                                    "  ENUS=\"Yes, I agree that the serial numbers and product IDs of my FluidSIM licenses are transfered to Zallevia Didactic.\"\r\n" +
                                    "  RO=\"Da, sunt de acord ca numerele de serie si ID-ul licentelor mele FluidSIM sa fie transferate la Zallevia Didactic.\"\r\n" +
                                    "  PL=\"Tak, zgadzam się na przekazanie numeru seryjnego i numery ID produktu rejestrowanego oprogramowania FluidSIM do Zallevia Didactic\"\r\n" +
                                    "  RU=\"Да, я подтверждаю что Serial number и ID моей лицензии FluidSim будет обрабатываться Zallevia Didactic\"\r\n" +
                                    "  ES=\"Sí, estoy de acuerdo con que se transmitan a Zallevia Didactic los números de serie o, respectivamente, las identificaciones de productos de mis licencias de FluidSIM.\"\r\n" +
                                    "  FR=\"J'autorise le transfert du numéro de série et du code d'identification de mes licences FluidSIM à Zallevia Didactic.\"\r\n" +
                                    "  PTBR=\"Sim, eu aceito que os números de séries e ID do produto da minha licença sejam enviado para a Zallevia Didactic.\"\r\n" +
                                    "  SK=\"Áno, súhlasím s tým, aby boli sériové čísla resp. identifikačné čísla mojich licencií FluidSIM odoslané na Zallevia Didactic.\"\r\n" +
                                    "  SL=\"Da, strinjam se, da bo serijska številka oz. ID-ji izdelka z moje FluidSIM licence prenešena na Zallevia Didactic.\"\r\n" +
                                    "  RS=\"Da, slažem se da se serijski brojevi i ID proizvoda mojih FluidSIM licenci prebace Zallevia Didactic-u.\"\r\n" +
                                    "  JA=\"はい、私はFluidSIMライセンスのシリアル番号と製品IDがフェストディダクティックに転送されることに同意します。\"\r\n" +
                                    "ZHCN=\"是的，我同意该FluidSIM许可证的序列号和产品账号传送到Festo Didactic\"\r\n" +
                                    "/>\r\n" +

                                   "  <text ident=\"~privacySelection\"\r\n" +
                                   "  DE=\"Ja, ich habe die Datenschutzrichtlinie gelesen und akzeptiert.\"\r\n" +
                                   "  ENUS=\"Yes, I have read the terms of privacy.\"\r\n" +
                                   "  RO=\"Da, am citit informatiile de securitate a datelor\"\r\n" +
                                   "  PL=\"Tak, przeczytałem i akceptuję zasady prywatności.\"\r\n" +
                                   "  RU=\"Да, я прочитал условия конфиденциальности.\"\r\n" +
                                   "  ES=\"Sí, he leído y aceptado las condiciones de protección de datos confidenciales.\"\r\n" +
                                   "  FR=\"Je déclare avoir lu et accepter la directive relative à la protection des données.\"\r\n" +
                                   "  PTBR=\"Sim, li as indicações acerca de termo de privacidade e declaro que estou de acordo com as mesmas.\"\r\n" +
                                   "  SK=\"Áno, prečítal som si smernicu o ochrane dát a akceptujem jej podmienky.\"\r\n" +
                                   "  SL=\"Da, prepral sem smernico o varstvu podatkov in jo sprejemam.\"\r\n" +
                                   "  RS=\"Da, pročitao sam uslove privatnosti.\"\r\n" +
                                   "  JA=\"はい、私はプライバシーの条項を読みました。\"\r\n" +
                                   "ZHCN=\"是的，我已阅读保密条款\"\r\n" +
                                   "/>\r\n" +

                                   "  <text ident=\"~privacy\"\r\n" +
                                   "  DE=\"Datenschutzrichtlinie\"\r\n" +
                                   "  ENUS=\"Terms of privacy\"\r\n" +
                                   "  RO=\"Securitatea datelor\"\r\n" +
                                   "  PL=\"Zasady prywatności\"\r\n" +
                                   "  RU=\"Условия конфиденциальности\"\r\n" +
                                   "  ES=\"Condiciones de protección de datos personales\"\r\n" +
                                   "  FR=\"Directive relative à la protection des données\"\r\n" +
                                   "  PTBR=\"Termo de privacidade\"\r\n" +
                                   "  SK=\"Smernica o ochrane dát\"\r\n" +
                                   "  SL=\"Smernica o varstvu podatkov\"\r\n" +
                                   "  RS=\"Uslovi privatnosti\"\r\n" +
                                   "  JA=\"プライバシー条項\"\r\n" +
                                   "ZHCN=\"保密条款\"\r\n" +
                                   "/>\r\n" +

                                    "  <text ident=\"~necessaryInfo\"\r\n" +
                                    "  DE=\"* = Eingabe notwendig\"\r\n" +
                                    "  ENUS=\"* = mandatory field\"\r\n" +
                                    "  RO=\"* = camp obligatoriu\"\r\n" +
                                    "  PL=\"* = pole obowiązkowe\"\r\n" +
                                    "  RU=\"* = обязательно для\\n    заполнения\"\r\n" +
                                    "  ES=\"* = Obligatorio rellenar\"\r\n" +
                                    "  FR=\"* = saisie requise\"\r\n" +
                                    "  PTBR=\"* = Campos obrigatórios\"\r\n" +
                                    "  SK=\"* = povinný údaj\"\r\n" +
                                    "  SL=\"* = potreben vnos\"\r\n" +
                                    "  RS=\"* = obavezna polja\"\r\n" +
                                    "  JA=\"*=必須範囲\"\r\n" +
                                    "ZHCN=\"* = 必填字段\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~salutations\"\r\n" +
                                    "  DE=\",Herr,Frau\"\r\n" +
                                    "  ENUS=\",Mr.,Ms.\"\r\n" +
                                    "  RO=\",Dl.,Dna.\"\r\n" +
                                    "  PL=\", Pan, Pani\"\r\n" +
                                    "  RU=\"Г-н, Г-жа\"\r\n" +
                                    "  ES=\",Sr.,Sra.\"\r\n" +
                                    "  FR=\",Madame, Monsieur\"\r\n" +
                                    "  PTBR=\"Sr., Sra\"\r\n" +
                                    "  SK=\",Pán,Pani\"\r\n" +
                                    "  SL=\",Gospod,Gospa\"\r\n" +
                                    "  RS=\",gosp., gđa\"\r\n" +
                                    "  JA=\",様\"\r\n" +
                                    "ZHCN=\",Mr.,Ms.\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~countries\"\r\n" +
                                    "  DE=\",Deutschland, Vereinigtes Königreich, Vereinigte Staaten, Spanien, Österreich, Schweiz, Frankreich, Finnland, Schweden, Norwegen, Dänemark, Irland, Mexiko, Kolumbian, Indien, Indonesien, Malaysia, Russland, China\"\r\n" +
                                    "  ENUS=\",Germany, United Kingdom, United States, Spain, Austria, Switzerland, France, Finland, Sweden, Norway, Denmark, Ireland, Mexico, Columbia, India, Indonesia, Malaysia, Russia, China\"\r\n" +
                                    "  RO=\",Germania, Anglia, America, Spania, Austria, Elvetia, Franta, Finlanda, Suedia, Norvegia, Danemarca, Irlanda, Mexic, Columbia, India, Indonesia, Malaezia, Rusia, China\"\r\n" +
                                    "  PL=\",Niemcy, Wielka Brytania, Stany Zjednoczone, Hiszpania, Austria, Szwajcaria, Francja, Finlandia, Szwecja, Norwegia, Dania, Irlandia, Meksyk, Kolumbia, Indie, Indonezja, Malezja, Rosja, Chiny\"\r\n" +
                                    "  RU=\",Germany, United Kingdom, United States, Spain, Austria, Switzerland, France, Finland, Sweden, Norway, Denmark, Ireland, Mexico, Columbia, India, Indonesia, Malaysia, Россия, China\"\r\n" +
                                    "  ES=\",Alemania, Reino Unido, Estados Unidos de Norteamérica, España, Austria, Suiza, Francia, Finlandia, Suecia, Noruega, Dinamarca, Irlanda, México, Colombia, India, Indonesia, Malasia, Rusia, China\"\r\n" +
                                    "  FR=\",Allemagne, Royaume-Unis, Etats-Unis, Espagne, Autriche, Suisse, France, Finlande, Suède, Norvège, Danemark, Irlande, Mexique, Colombie, Inde, Indonésie, Malaisie, Russie, Chine\"\r\n" +
                                    "  PTBR=\",Alemanha, Reuni Unido, Estados Unidos, Espanha, Austria, Suíça, França, Finlândia, Suécia, Noruega, Dinamarca, Irlanda, México, Colombia, Índia, Malásia, Rússia, China\"\r\n" +
                                    "  SK=\",Nemecko, Spojené kráľovstvo, Spojené štáty americké, Španielsko, Rakúsko, Švajčiarsko, Francúzsko, Fínsko, Švédsko, Nórsko, Dánsko, Írsko, Mexiko, Kolumbia, India, Indonézia, Malajzia, Rusko, Čína\"\r\n" +
                                    "  SL=\",Nemčija, Združeno kraljestvo, Združene države, Španija, Avstrija, Švica, Francija, Finska, Švedska, Norveška, Danska, Irska, Mehika, Kolumbija, Indija, Indonezija, Malezija, Rusija, Kitajska\"\r\n" +
                                    "  RS=\",Nemačka, Velika Britanija, Sjedinjene Države, Španija, Austrija, Švajcarska, Francuska, Finska, Švedska, Norveška, Danska, Irska, Meksiko, Kolumbija, Indija, Indonezija, Malezija, Rusija, Kina\"\r\n" +
                                    "  JA=\",ドイツ,イギリス,アメリカ,スペイン,オーストリア,スイス,フランス,フィンランド,スエーデン,ノルウエイ,デンマーク,アイルランド,メキシコ,コロンビア,インド,インドネシア,マレーシア,ロシア,中国\"\r\n" +
                                    "ZHCN=\"德国，英国，美国，西班牙，澳大利亚，瑞士，法国，芬兰，瑞典，挪威，丹麦，爱尔兰，墨西哥，哥伦比亚，印度，印度尼西亚，马来西亚，俄国，中国\"\r\n" +
                                    "/>\r\n" +

                                "<text ident=\"~titles\"\r\n" +
                                "  DE=\",Dipl.-Kaufmann,Dipl.-oec.,Dipl.-Betrw.,Dipl.-Inf.,Dipl.-Ing.,Dipl.-Ökon.,Dipl.-Päd.,Dipl.-Soz.,Dipl.-Volksw.,Dipl.-Phys.,Dipl.-Math.,Dr.,Dr.-Ing.,Dr.-paed.,Dr.-rer.nat.,Dr.-sc.techn.,Ing.,Ing.(grad),OStDir.,OStR.,Prof.,Prof.Dr.,Prof.Dipl.-Ing.,Prof.Dr.sc.techn.,Prof.Dr.-Ing.,Stud.-Ass.,StR,Stud.-Dir.,Prof.Dr.phil.,Prof.Dr-Ing.habil.,Dr.Ing.habil.,MinR,MinDir.,RDir.,RegR,Dipl.Ing.päd.,Prof.Dr.rer.nat.,Prof.Dr.rer.nat.habil.,Prof.Dr.Dipl.Inf.,Prof.Dipl.Phy.,Dr.rer.nat.Dipl.-Phiy.\"\r\n" +
                                "  ENUS=\",Dr.,Dr.-Ing.,Dr.-paed.,Dr.-rer.nat.,Dr.-sc.techn.,Ing.,Ing.(grad),OStDir.,OStR.,Prof.,Prof.Dr.,Prof.Dipl.-Ing.,Prof.Dr.sc.techn.,Prof.Dr.-Ing.,Stud.-Ass.,StR,Stud.-Dir.,Prof.Dr.phil.,Prof.Dr-Ing.habil.,Dr.Ing.habil.,MinR,MinDir.,RDir.,RegR,Dipl.Ing.päd.,Prof.Dr.rer.nat.,Prof.Dr.rer.nat.habil.,Prof.Dr.Dipl.Inf.,Prof.Dipl.Phy.,Dr.rer.nat.Dipl.-Phiy.\"\r\n" +
                                "  RO=\",Dr.,Dr.-Ing.,Dr.-paed.,Dr.-rer.nat.,Dr.-sc.tehn.,Ing.,Ing.(grad),OStDir.,OStR.,Prof.,Prof.Dr.,Prof.Dipl.-Ing.,Prof.Dr.sc.tehn.,Prof.Dr.-Ing.,Stud.-Ass.,StR,Stud.-Dir.,Prof.Dr.phil.,Prof.Dr-Ing.habil.,Dr.Ing.habil.,MinR,MinDir.,RDir.,RegR,Dipl.Ing.päd.,Prof.Dr.rer.nat.,Prof.Dr.rer.nat.habil.,Prof.Dr.Dipl.Inf.,Prof.Dipl.Phy.,Dr.rer.nat.Dipl.-Phiy.\"\r\n" +
                                "  PL=\",inż,mgr,mgr inż.,dr,dr inż.,prof.,prof. dr hab. inż.\"\r\n" +
                                "  RU=\",Доктор,кандидат,профессор\"\r\n" +
                                "  ES=\",Lic.,Ing.,Dr.,Dr. h.c.,Prof.,MA\"\r\n" +
                                "  FR=\",Dipl.-Kaufmann,Dipl.-oec.,Dipl.-Betrw.,Dipl.-Inf.,Dipl.-Ing.,Dipl.-Ökon.,Dipl.-Päd.,Dipl.-Soz.,Dipl.-Volksw.,Dipl.-Phys.,Dipl.-Math.,Dr.,Dr.-Ing.,Dr.-paed.,Dr.-rer.nat.,Dr.-sc.techn.,Ing.,Ing.(grad),OStDir.,OStR.,Prof.,Prof.Dr.,Prof.Dipl.-Ing.,Prof.Dr.sc.techn.,Prof.Dr.-Ing.,Stud.-Ass.,StR,Stud.-Dir.,Prof.Dr.phil.,Prof.Dr-Ing.habil.,Dr.Ing.habil.,MinR,MinDir.,RDir.,RegR,Dipl.Ing.päd.,Prof.Dr.rer.nat.,Prof.Dr.rer.nat.habil.,Prof.Dr.Dipl.Inf.,Prof.Dipl.Phy.,Dr.rer.nat.Dipl.-Phiy.\"\r\n" +
                                "  PTBR=\",Dr.,Dr.-Eng.,Prof.,Prof.Dr.,Prof.Dr.Eng.,Estudante\"\r\n" +
                                "  SK=\",Dipl. obchodník,Dipl.ekon.,Dipl.podn.ekon.,Dipl.inform.,Dipl.Ing.,Dipl.ekon.,Dipl.ped.,Dipl.Soc.,Dipl.národohosp.,Dipl.fyz.,Dipl.mat.,Dr.,Dr.Ing.,Dr.Paed.,Dr.prír.vied,Dr.techn.vied,Ing.,Ing.(stupeň),Riad.str.školy,Stred.učiteľ,Prof.,Prof.Dr.,Prof.Dipl.Ing.,Prof.Dr.techn.vied,Prof.Dr-Ing.,Štud.prís.,Škol.rad.,Riad.odb.školy,Prof.Dr.Phil.,Prof.Dr.Ing.habil.,Dr.Ing.habil.,Min.radca,Min.riad.,Min.rada,Vlád.rada,Dipl.Ing.Pead.,Prof.Dr.prír.vied,Prof.Dr.prír.vied.habil.,Prof.Dr.Dipl.Inf.,Prof.Dipl.Fyz.,Dr.prír.vied.Dipl.Fil.\"\r\n" +
                                "  SL=\",Dipl.-Kaufmann,Dipl.-oec.,Dipl.-Betrw.,Dipl.-Inf.,Dipl.-Ing.,Dipl.-Ökon.,Dipl.-Päd.,Dipl.-Soz.,Dipl.-Volksw.,Dipl.-Phys.,Dipl.-Math.,Dr.,Dr.-Ing.,Dr.-paed.,Dr.-rer.nat.,Dr.-sc.techn.,Ing.,Ing.(grad),OStDir.,OStR.,Prof.,Prof.Dr.,Prof.Dipl.-Ing.,Prof.Dr.sc.techn.,Prof.Dr.-Ing.,Stud.-Ass.,StR,Stud.-Dir.,Prof.Dr.phil.,Prof.Dr-Ing.habil.,Dr.Ing.habil.,MinR,MinDir.,RDir.,RegR,Dipl.Ing.päd.,Prof.Dr.rer.nat.,Prof.Dr.rer.nat.habil.,Prof.Dr.Dipl.Inf.,Prof.Dipl.Phy.,Dr.rer.nat.Dipl.-Phiy.\"\r\n" +
                                "  RS=\",Dr.,Dr.-Ing.,Dr.-paed.,Dr.-rer.nat.,Dr.-sc.techn.,Ing.,Ing.(grad),OStDir.,OStR.,Prof.,Prof.Dr.,Prof.Dipl.-Ing.,Prof.Dr.sc.techn.,Prof.Dr.-Ing.,Stud.-Ass.,StR,Stud.-Dir.,Prof.Dr.phil.,Prof.Dr-Ing.habil.,Dr.Ing.habil.,MinR,MinDir.,RDir.,RegR,Dipl.Ing.päd.,Prof.Dr.rer.nat.,Prof.Dr.rer.nat.habil.,Prof.Dr.Dipl.Inf.,Prof.Dipl.Phy.,Dr.rer.nat.Dipl.-Phiy.\"\r\n" +
                                "  JA=\",Dr.,Dr.-Ing.,Dr.-paed.,Dr.-rer.nat.,Dr.-sc.techn.,Ing.,Ing.(grad),OStDir.,OStR.,Prof.,Prof.Dr.,Prof.Dipl.-Ing.,Prof.Dr.sc.techn.,Prof.Dr.-Ing.,Stud.-Ass.,StR,Stud.-Dir.,Prof.Dr.phil.,Prof.Dr-Ing.habil.,Dr.Ing.habil.,MinR,MinDir.,RDir.,RegR,Dipl.Ing.päd.,Prof.Dr.rer.nat.,Prof.Dr.rer.nat.habil.,Prof.Dr.Dipl.Inf.,Prof.Dipl.Phy.,Dr.rer.nat.Dipl.-Phiy.\"\r\n" +
                                "ZHCN=\",Dr.,Dr.-Ing.,Dr.-paed.,Dr.-rer.nat.,Dr.-sc.techn.,Ing.,Ing.(grad),OStDir.,OStR.,Prof.,Prof.Dr.,Prof.Dipl.-Ing.,Prof.Dr.sc.techn.,Prof.Dr.-Ing.,Stud.-Ass.,StR,Stud.-Dir.,Prof.Dr.phil.,Prof.Dr-Ing.habil.,Dr.Ing.habil.,MinR,MinDir.,RDir.,RegR,Dipl.Ing.päd.,Prof.Dr.rer.nat.,Prof.Dr.rer.nat.habil.,Prof.Dr.Dipl.Inf.,Prof.Dipl.Phy.,Dr.rer.nat.Dipl.-Phiy.\"\r\n" +
                                "/>\r\n" +

									"  <text ident=\"~language_BG\"\r\n" +
                                    "  ENUS=\"Bulgarian\"\r\n" +
                                    "  DE=\"Bulgarisch\"\r\n" +
                                    "  RO=\"Bulgara\"\r\n" +
                                    "  PL=\"Bułgarski\"\r\n" +
                                    "  RU=\"Болгарский\"\r\n" +
                                    "  ES=\"Búlgaro\"\r\n" +
                                    "  FR=\"Bulgare\"\r\n" +
									"\tPTBR=\"Búlgaro\"\r\n" +
                                    "  SK=\"bulharsky\"\r\n" +
                                    "  SL=\"Bolgarščina\"\r\n" +
                                    "  RS=\"Bugarski\"\r\n" +
                                    "  JA=\"ブルガリア\"\r\n" +
                                    "ZHCN=\"保加利亚语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_CS\"\r\n" +
                                    "  ENUS=\"Czech\"\r\n" +
                                    "  DE=\"Tschechisch\"\r\n" +
                                    "  RO=\"Ceha\"\r\n" +
                                    "  PL=\"Czeski\"\r\n" +
                                    "  RU=\"Чешский\"\r\n" +
                                    "  ES=\"Checo\"\r\n" +
                                    "  FR=\"Tchèque\"\r\n" +
									"  PTBR=\"Tcheco\"\r\n" +
                                    "  SK=\"česky\"\r\n" +
                                    "  SL=\"Češčina\"\r\n" +
                                    "  RS=\"Češki\"\r\n" +
                                    "  JA=\"チェコ\"\r\n" +
                                    "ZHCN=\"捷克语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_DE\"\r\n" +
                                    "  ENUS=\"German\"\r\n" +
                                    "  DE=\"Deutsch\"\r\n" +
                                    "  RO=\"Germana\"\r\n" +
                                    "  PL=\"Niemiecki\"\r\n" +
                                    "  RU=\"Немецкий\"\r\n" +
                                    "  ES=\"Alemán\"\r\n" +
                                    "  FR=\"Français\"\r\n" +
									"  PTBR=\"Alemão\"\r\n" +
                                    "  SK=\"nemecky\"\r\n" +
                                    "  SL=\"Nemščina\"\r\n" +
                                    "  RS=\"Nemački\"\r\n" +
                                    "  JA=\"ドイツ\"\r\n" +
                                    "ZHCN=\"德语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_ENGB\"\r\n" +
                                    "  ENUS=\"English\"\r\n" +
                                    "  DE=\"Englisch\"\r\n" +
                                    "  RO=\"Engleza\"\r\n" +
                                    "  PL=\"Angielski\"\r\n" +
                                    "  RU=\"Английский\"\r\n" +
                                    "  ES=\"Inglés\"\r\n" +
                                    "  FR=\"Anglais\"\r\n" +
									"  PTBR=\"Inglês\"\r\n" +
                                    "  SK=\"anglicky\"\r\n" +
                                    "  SL=\"Angleščina\"\r\n" +
                                    "  RS=\"Engleski\"\r\n" +
                                    "  JA=\"英語\"\r\n" +
                                    "ZHCN=\"英语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_ENUS\"\r\n" +
                                    "  ENUS=\"English (US)\"\r\n" +
                                    "  DE=\"US-Englisch\"\r\n" +
                                    "  RO=\"Engleza USA\"\r\n" +
                                    "  PL=\"Angielski (US)\"\r\n" +
                                    "  RU=\"Английский (США)\"\r\n" +
                                    "  ES=\"Inglés EE.UU.\"\r\n" +
                                    "  FR=\"Anglais (US)\"\r\n" +
									"  PTBR=\"Inglês (EUA)\"\r\n" +
                                    "  SK=\"anglicky US\"\r\n" +
                                    "  SL=\"US angleščina\"\r\n" +
                                    "  RS=\"Engleski (SAD)\"\r\n" +
                                    "  JA=\"米語\"\r\n" +
                                    "ZHCN=\"英语（美式）\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_ES\"\r\n" +
                                    "  ENUS=\"Spanish\"\r\n" +
                                    "  DE=\"Spanisch\"\r\n" +
                                    "  RO=\"Spaniola\"\r\n" +
                                    "  PL=\"Hiszpański\"\r\n" +
                                    "  RU=\"Испанский\"\r\n" +
                                    "  ES=\"Español\"\r\n" +
                                    "  FR=\"Espagnol\"\r\n" +
									"  PTBR=\"Espanhol\"\r\n" +
                                    "  SK=\"španielsky\"\r\n" +
                                    "  SL=\"Španščina\"\r\n" +
                                    "  RS=\"Španski\"\r\n" +
                                    "  JA=\"スペイン\"\r\n" +
                                    "ZHCN=\"西班牙语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_FR\"\r\n" +
                                    "  ENUS=\"French\"\r\n" +
                                    "  DE=\"Französisch\"\r\n" +
                                    "  RO=\"Franceza\"\r\n" +
                                    "  PL=\"Francuski\"\r\n" +
                                    "  RU=\"Французский\"\r\n" +
                                    "  ES=\"Francés\"\r\n" +
                                    "  FR=\"Français\"\r\n" +
									"  PTBR=\"Francês\"\r\n" +
                                    "  SK=\"francúzsky\"\r\n" +
                                    "  SL=\"Francoščina\"\r\n" +
                                    "  RS=\"Francuski\"\r\n" +
                                    "  JA=\"フランス\"\r\n" +
                                    "ZHCN=\"法语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_HR\"\r\n" +
                                    "  ENUS=\"Croatian\"\r\n" +
                                    "  DE=\"Kroatisch\"\r\n" +
                                    "  RO=\"Croata\"\r\n" +
                                    "  PL=\"Chorwacki\"\r\n" +
                                    "  RU=\"Хорватский\"\r\n" +
                                    "  ES=\"Croata\"\r\n" +
                                    "  FR=\"Croate\"\r\n" +
									"  PTBR=\"Croata\"\r\n" +
                                    "  SK=\"chorvátsky\"\r\n" +
                                    "  SL=\"Hrvaščina\"\r\n" +
                                    "  RS=\"Hrvatski\"\r\n" +
                                    "  JA=\"クロアチア\"\r\n" +
                                    "ZHCN=\"克罗埃西亚语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_HU\"\r\n" +
                                    "  ENUS=\"Hungarian\"\r\n" +
                                    "  DE=\"Ungarisch\"\r\n" +
                                    "  RO=\"Ungara\"\r\n" +
                                    "  PL=\"Węgierski\"\r\n" +
                                    "  RU=\"Венгерский\"\r\n" +
                                    "  ES=\"Húngaro\"\r\n" +
                                    "  FR=\"Hongrois\"\r\n" +
									"  PTBR=\"Húngaro\"\r\n" +
                                    "  SK=\"maďarsky\"\r\n" +
                                    "  SL=\"Madžarščina\"\r\n" +
                                    "  RS=\"Mađarski\"\r\n" +
                                    "  JA=\"ハンガリー\"\r\n" +
                                    "ZHCN=\"匈牙利语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_IT\"\r\n" +
                                    "  ENUS=\"Italian\"\r\n" +
                                    "  DE=\"Italienisch\"\r\n" +
                                    "  RO=\"Italiana\"\r\n" +
                                    "  PL=\"Włoski\"\r\n" +
                                    "  RU=\"Итальянский\"\r\n" +
                                    "  ES=\"Italiano\"\r\n" +
                                    "  FR=\"Italien\"\r\n" +
									"  PTBR=\"Italiano\"\r\n" +
                                    "  SK=\"taliansky\"\r\n" +
                                    "  SL=\"Italijanščina\"\r\n" +
                                    "  RS=\"Italijanski\"\r\n" +
                                    "  JA=\"イタリア\"\r\n" +
                                    "ZHCN=\"意大利语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_JA\"\r\n" +
                                    "  ENUS=\"Japanese\"\r\n" +
                                    "  DE=\"Japanisch\"\r\n" +
                                    "  RO=\"Japoneza\"\r\n" +
                                    "  PL=\"Japoński\"\r\n" +
                                    "  RU=\"Японский\"\r\n" +
                                    "  ES=\"Japonés\"\r\n" +
                                    "  FR=\"Japonais\"\r\n" +
									"  PTBR=\"Japonês\"\r\n" +
                                    "  SK=\"japonsky\"\r\n" +
                                    "  SL=\"Japonščina\"\r\n" +
                                    "  RS=\"Japanski\"\r\n" +
                                    "  JA=\"日本語\"\r\n" +
                                    "ZHCN=\"日语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_KO\"\r\n" +
                                    "  ENUS=\"Korean\"\r\n" +
                                    "  DE=\"Koreanisch\"\r\n" +
                                    "  RO=\"Coreana\"\r\n" +
                                    "  PL=\"Koreański\"\r\n" +
                                    "  RU=\"Корейский\"\r\n" +
                                    "  ES=\"Coreano\"\r\n" +
                                    "  FR=\"Coréen\"\r\n" +
									"  PTBR=\"Coreano\"\r\n" +
                                    "  SK=\"kórejsky\"\r\n" +
                                    "  SL=\"Korejščina\"\r\n" +
                                    "  RS=\"Korejski\"\r\n" +
                                    "  JA=\"韓国語\"\r\n" +
                                    "ZHCN=\"韩语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_LT\"\r\n" +
                                    "  ENUS=\"Lithuanian\"\r\n" +
                                    "  DE=\"Litauisch\"\r\n" +
                                    "  RO=\"Lituana\"\r\n" +
                                    "  PL=\"Litewski\"\r\n" +
                                    "  RU=\"Литовский\"\r\n" +
                                    "  ES=\"Lituano\"\r\n" +
                                    "  FR=\"Lituanien\"\r\n" +
									"  PTBR=\"Lituano\"\r\n" +
                                    "  SK=\"litovsky\"\r\n" +
                                    "  SL=\"Litovščina\"\r\n" +
                                    "  RS=\"Litvanijski\"\r\n" +
                                    "  JA=\"リトアニア\"\r\n" +
                                    "ZHCN=\"立陶宛语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_LV\"\r\n" +
                                    "  ENUS=\"Latvian\"\r\n" +
                                    "  DE=\"Lettisch\"\r\n" +
                                    "  RO=\"Letona\"\r\n" +
                                    "  PL=\"Łotewski\"\r\n" +
                                    "  RU=\"Латвийский\"\r\n" +
                                    "  ES=\"Letón\"\r\n" +
                                    "  FR=\"Letton\"\r\n" +
									"  PTBR=\"Leto\"\r\n" +
                                    "  SK=\"lotyšsky\"\r\n" +
                                    "  SL=\"Letonščina\"\r\n" +
                                    "  RS=\"Letonski\"\r\n" +
                                    "  JA=\"ラトビア\"\r\n" +
                                    "ZHCN=\"拉脱维亚语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_NLBE\"\r\n" +
                                    "  ENUS=\"Dutch\"\r\n" +
                                    "  DE=\"Niederländisch\"\r\n" +
                                    "  RO=\"Olandeza\"\r\n" +
                                    "  PL=\"Holenderski\"\r\n" +
                                    "  RU=\"Голландский\"\r\n" +
                                    "  ES=\"Holandés\"\r\n" +
                                    "  FR=\"Néerlandais\"\r\n" +
									"  PTBR=\"Holandês\"\r\n" +
                                    "  SK=\"holandsky\"\r\n" +
                                    "  SL=\"Nizozemščina\"\r\n" +
                                    "  RS=\"Holandski\"\r\n" +
                                    "  JA=\"オランダ\"\r\n" +
                                    "ZHCN=\"荷兰语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_PL\"\r\n" +
                                    "  ENUS=\"Polish\"\r\n" +
                                    "  DE=\"Polnisch\"\r\n" +
                                    "  RO=\"Poloneza\"\r\n" +
                                    "  PL=\"Polski\"\r\n" +
                                    "  RU=\"Польский\"\r\n" +
                                    "  ES=\"Polaco\"\r\n" +
                                    "  FR=\"Polonais\"\r\n" +
									"  PTBR=\"Polonês\"\r\n" +
                                    "  SK=\"poľsky\"\r\n" +
                                    "  SL=\"Poljščina\"\r\n" +
                                    "  RS=\"Poljski\"\r\n" +
                                    "  JA=\"ポーランド\"\r\n" +
                                    "ZHCN=\"波兰语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_PTBR\"\r\n" +
                                    "  ENUS=\"Portuguese\"\r\n" +
                                    "  DE=\"Portugiesisch\"\r\n" +
                                    "  RO=\"Portugheza\"\r\n" +
                                    "  PL=\"Portugalski\"\r\n" +
                                    "  RU=\"Португальский\"\r\n" +
                                    "  ES=\"Portugués\"\r\n" +
                                    "  FR=\"Portugais\"\r\n" +
                                    "  PTBR=\"Português\"\r\n" +
                                    "  SK=\"portugalsky\"\r\n" +
                                    "  SL=\"Portugalščina\"\r\n" +
                                    "  RS=\"Portugalski\"\r\n" +
                                    "  JA=\"ポルトガル\"\r\n" +
                                    "ZHCN=\"葡萄牙语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_RO\"\r\n" +
                                    "  ENUS=\"Romanian\"\r\n" +
                                    "  DE=\"Rumänisch\"\r\n" +
                                    "  RO=\"Romana\"\r\n" +
                                    "  PL=\"Rumuński\"\r\n" +
                                    "  RU=\"Румынский\"\r\n" +
                                    "  ES=\"Rumano\"\r\n" +
                                    "  FR=\"Roumain\"\r\n" +
									"  PTBR=\"Romeno\"\r\n" +
                                    "  SK=\"rumunsky\"\r\n" +
                                    "  SL=\"Romunščina\"\r\n" +
                                    "  RS=\"Rumunski\"\r\n" +
                                    "  JA=\"ルーマニア\"\r\n" +
                                    "ZHCN=\"罗马尼亚语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_RU\"\r\n" +
                                    "  ENUS=\"Russian\"\r\n" +
                                    "  DE=\"Russisch\"\r\n" +
                                    "  RO=\"Rusa\"\r\n" +
                                    "  PL=\"Rosyjski\"\r\n" +
                                    "  RU=\"Русский\"\r\n" +
                                    "  ES=\"Ruso\"\r\n" +
                                    "  FR=\"Russe\"\r\n" +
									"  PTBR=\"Russo\"\r\n" +
                                    "  SK=\"rusky\"\r\n" +
                                    "  SL=\"Ruščina\"\r\n" +
                                    "  RS=\"Ruski\"\r\n" +
                                    "  JA=\"ロシア\"\r\n" +
                                    "ZHCN=\"俄语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_SK\"\r\n" +
                                    "  ENUS=\"Slovak\"\r\n" +
                                    "  DE=\"Slowakisch\"\r\n" +
                                    "  RO=\"Slovaca\"\r\n" +
                                    "  PL=\"Słowacki\"\r\n" +
                                    "  RU=\"Словацкий\"\r\n" +
                                    "  ES=\"Eslovaco\"\r\n" +
                                    "  FR=\"Slovaque\"\r\n" +
									"  PTBR=\"Eslovaco\"\r\n" +
                                    "  SK=\"slovensky\"\r\n" +
                                    "  SL=\"Slovaško\"\r\n" +
                                    "  RS=\"Slovački\"\r\n" +
                                    "  JA=\"スロバキア\"\r\n" +
                                    "ZHCN=\"斯洛伐克语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_SL\"\r\n" +
                                    "  ENUS=\"Slovene\"\r\n" +
                                    "  DE=\"Slowenisch\"\r\n" +
                                    "  RO=\"Slovena\"\r\n" +
                                    "  PL=\"Słoweński\"\r\n" +
                                    "  RU=\"Словенский\"\r\n" +
                                    "  ES=\"Sloveno\"\r\n" +
                                    "  FR=\"Slovène\"\r\n" +
									"  PTBR=\"Esloveno\"\r\n" +
                                    "  SK=\"slovinsky\"\r\n" +
                                    "  SL=\"Slovenščina\"\r\n" +
                                    "  RS=\"Slovenački\"\r\n" +
                                    "  JA=\"スロベニア\"\r\n" +
                                    "ZHCN=\"斯拉维尼亚语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_TR\"\r\n" +
                                    "  ENUS=\"Turkish\"\r\n" +
                                    "  DE=\"Türkisch\"\r\n" +
                                    "  RO=\"Turca\"\r\n" +
                                    "  PL=\"Turecki\"\r\n" +
                                    "  RU=\"Турецкий\"\r\n" +
                                    "  ES=\"Turco\"\r\n" +
                                    "  FR=\"Turque\"\r\n" +
									"  PTBR=\"Turco\"\r\n" +
                                    "  SK=\"turecky\"\r\n" +
                                    "  SL=\"Turščina\"\r\n" +
                                    "  RS=\"Turski\"\r\n" +
                                    "  JA=\"トルコ\"\r\n" +
                                    "ZHCN=\"土耳其语\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_ZHCN\"\r\n" +
                                    "  ENUS=\"Chinese (GB)\"\r\n" +
                                    "  DE=\"Chinesisch (GB)\"\r\n" +
                                    "  RO=\"Chineza (GB)\"\r\n" +
                                    "  PL=\"Chiński (GB)\"\r\n" +
                                    "  RU=\"Китайский (GB)\"\r\n" +
                                    "  ES=\"Chino (GB)\"\r\n" +
                                    "  FR=\"Chinois (GB)\"\r\n" +
									"  PTBR=\"Chinês (GB)\"\r\n" +
                                    "  SK=\"čínsky (GB)\"\r\n" +
                                    "  SL=\"Kitajščina (GB)\"\r\n" +
                                    "  RS=\"Kineski (velikih 5)\"\r\n" +
                                    "  JA=\"中国(GB)\"\r\n" +
                                    "ZHCN=\"中文（简体）\"\r\n" +
                                    "/>\r\n" +

                                    "  <text ident=\"~language_ZHTW\"\r\n" +
                                    "  ENUS=\"Chinese (big 5)\"\r\n" +
                                    "  DE=\"Chinesisch (Big5)\"\r\n" +
                                    "  RO=\"Chineza (Big5)\"\r\n" +
                                    "  PL=\"Chiński (Big5)\"\r\n" +
                                    "  RU=\"Китайский (big 5)\"\r\n" +
                                    "  ES=\"Chino (Big5)\"\r\n" +
                                    "  FR=\"Chinois (Big5)\"\r\n" +
									"  PTBR=\"Chinês (big 5)\"\r\n" +
                                    "  SK=\"čínsky (Big5)\"\r\n" +
                                    "  SL=\"Kitajščina (Big5)\"\r\n" +
                                    "  RS=\"Kineski (VB)\"\r\n" +
                                    "  JA=\"中国(big 5)\"\r\n" +
                                    "ZHCN=\"中文（繁体）\"\r\n" +
                                    "/>\r\n" +

                                    "<text ident=\"~language_RS\"\r\n" +
                                    "  ENUS=\"Serbian\"\r\n" +
                                    "  DE=\"Serbisch\"\r\n" +
                                    "  RO=\"Serbian\"\r\n" +
                                    "  PL=\"Serbian\"\r\n" +
                                    "  RU=\"Serbian\"\r\n" +
                                    "  ES=\"Serbian\"\r\n" +
                                    "  FR=\"Serbian\"\r\n" +
									"  PTBR=\"Serbian\"\r\n" +
                                    "  SK=\"Serbian\"\r\n" +
                                    "  SL=\"Serbian\"\r\n" +
                                    "  RS=\"Srpski\"\r\n" +
                                    "  JA=\"Serbian\"\r\n" +
                                    "ZHCN=\"塞尔维亚语\"\r\n" +
                                    "/>\r\n" +
                                    
									"  <text ident=\"~infoText\"\r\n" +
                                    "  ENUS=\"Zallevia Didactic stores your data for the purpose of a partnership communication with you. Zallevia Didactic does not pass your data to third parties. The registration can also be done after the installation for you and further users.\\n\\nAdvantage: As a registered user you receive - with your permission - information about interesting applications and updates from Zallevia Didactic.\"\r\n" +
                                    "  DE=\"Zallevia Didactic speichert Ihre Daten zum Zweck der partnerschaftlichen Kommunikation mit Ihnen. Zallevia Didactic gibt Ihre Daten nicht an Dritte weiter. Eine Registrierung ist auch nach der Installation für Sie und weitere Nutzer möglich.\\n\\nVorteil: Als registrierter Nutzer erhalten Sie von Zallevia Didactic – mit Ihrer Erlaubnis – über Newsletter aktuelle Informationen zu interessanten Anwendungen und Updates.\"\r\n" +
                                    "  RO=\"Zallevia Didactic stocheaza datele Dvs.in scopul comunicarii cu Dvs. Zallevia Didactic nu punele datele Dvs.la dispozitia unei terte parti. Inregistrarea poate fi facuta si dupa instalare.\\n\\nAvantaje: Ca si utilizator inregistrat primiti, cu acceptul Dvs., informatii despre aplicatii interesante si noutati de la Zallevia Didactic.\"\r\n" +
                                    "  PL=\"Zallevia Didactic przechowuje Państwa dane w celu kontaktowania się z Państwem. Zallevia Didactoc nie przekaże Państwa danych podmiotom trzecim. Rejestracja Państwa danych jak i innych użytkowników może być również przeprowadzona po instalacji oprogramowania\\n\\nZalety: Jako zarejestrowany użytkownik otrzymasz – po wyrażeniu na to zgody - informacje o ciekawych aplikacji i aktualizacjach oprogramowania Zallevia Didactic.\"\r\n" +
                                    "  RU=\"Zallevia Didactic хранит ваши персональные данные в целях партнерского общения с вами. Zallevia Didactic не передает ваши персональные данные третьим лицам. Регистрация также может быть сделана после установки для вас и дальнейших пользователей\\n\\nПреимущество: Как зарегистрированный пользователь вы получаете - с вашего разрешения - информацию о интересных приложениях и обновлениях от Zallevia Didactic.\"\r\n" +
                                    "  ES=\"Zallevia Didactic guarda sus datos con la finalidad de poder comunicarse con usted. Zallevia Didactic guarda sus datos con la finalidad de poder comunicarse con usted. Usted y otros usuarios también podrán registrarse después de la instalación.\\n\\nVentaja: como usuario registrado usted podrá recibir (suponiendo su aprobación) boletines de Zallevia Didactic que contienen informaciones de actualidad sobre aplicaciones interesantes, así como sobre actualizaciones disponibles.\"\r\n" +
                                    "  FR=\"Zallevia Didactic ne sauvegarde vos données que pour les seuls besoins de communication partenariale avec vous. Zallevia Didactic ne transmet aucune de vos données à des tiers. Vous pouvez également procéder à votre enregistrement ou celui d'autres utilisateurs après l'installation.\\n\\nAvantage : en tant qu'utilisateur enregistré, vous recevez de la part de Zallevia Didactic – moyennant votre accord – des informations actuelles sur les applications et mises à jour intéressantes présentées dans la newsletter.\"\r\n" +
                                    "  PTBR=\"A Zallevia Didactic armazena os seus dados para poder manter uma comunicação com você. A Zallevia Didactic não repassará os seus dados para terceiros. O registro também pode ser feito após a instalação.\\n\\nVantagens: Como usuário registrado, você receber – com sua permissão – informações sobre aplicações e atualizações.\"\r\n" +
                                    "  SK=\"Zallevia Didactic uchováva údaje za účelom partnerskej komunikácie s vami. Zallevia Didactic neodovzdá údaje tretej strane. Registrácia je pre vás a ďalších používateľov možná aj po inštalácii.\\n\\nVýhoda: Zallevia Didactic vám bude ako registrovanému užívateľovi zasielať (na základe vášho súhlasu) v letáku s novinkami aktuálne informácie o zaujímavých aplikáciách a aktualizáciách.\"\r\n" +
                                    "  SL=\"Zallevia Didactic shranjuje vaše podatke z namenom partnerske komunikacije z vami. Zallevia Didactic ne posreduje vaših podatkov tretjim osebam. Registracija je možna tudi po namestitvi za vas in dodatne uporabnike.\\n\\nPrednost: Kot registriran uporabnik prejemate vi od Zallevia Didactic – z vašim dovoljenjem – preko Newsletter-a aktualne informacije o zanimivih aplikacijah in posodobitvah.\"\r\n" +
                                    "  RS=\"ZalleviaDidactic čuva Vaše podatke u cilju razvijanja partnerske komunikaicje sa Vama. Zallevia Didactic neće prosleđivati Vaše podatke trećim licima. Registraciju možete obaviti i kasnije nakon instalacije za Vas, i ostale korisnike.\\n\\nPrednost: kao registrovan korisnik primaćete – sa Vašim dopuštenjem – obaveštenja o interesantnim aplikacijama i update-ovima koje nudi Zallevia Didactic.\"\r\n" +
                                    "  JA=\"フエストディダクティックは貴方との\\n\\nコミュニケーション用にデータを保存します。第3者には洩らしません。登録はインストール後でも可能です。\\n\\nメリット：ご登録ユーザーさんは弊社からの他の興味深いアプリケーションや、アップデートに関する情報を受領することができます。\"\r\n" +
                                    "ZHCN=\"为了更好的合作和交流，Zallevia Didactic将存储您的数据。Zallevia Didactic保证不会将您的数据转交给第三方。注册也可以在安装后进行。作为注册用户，在您的允许下，将收到来自Festo Didactic推送的有趣应用和更新信息。\"\r\n" +
                                    "/>\r\n\r\n" +

									"  <text ident=\"~infoTextDemo\"\r\n" +
                                    "  ENUS=\"Please fill out the following form for registration, so that you can test the demo version of FluidSIM®. In relation to the full version the demo version contains some restrictions, which are described on our Internet side.\\n\\nPlease note that in the demo version all technologies are included. In the full version the individual technologies pneumatics/electropneumatics, hydraulics/electrohydraulics and the new FluidSIM package for electro-technology will be offered separately.\"\r\n" +
                                    "  DE=\"Bitte füllen Sie folgendes Registrierungsformular aus, damit Sie die Demoversion von FluidSIM® testen können. Die Demoversion enthält gegenüber der Vollversion einige Einschränkungen, die auf unserer Internetseite beschrieben sind.\\n\\nBitte beachten Sie, dass in der Demoversion alle Technologien enthalten sind. Wir bieten Ihnen in der Vollversion die einzelnen Technologien Pneumatik/Elektropneumatik, Hydraulik/Elektrohydraulik und das neue FluidSIM Paket für die Elektrotechnik separat an.\"\r\n" +
                                    "  RO=\"Pentru inregistrare, va rugam sa completati urmatorul formular, astfel incat sa puteti testa versiunea demo FluidSIM®. Comparativ cu versiunea integrala, versiunea demo contine restrictii, care sunt descrise pe pagina noastra de internet.\\n\\nIn versiunea demo sunt incluse toate tehnologiile pneumatice/ electropneumatice, hidraulice / electrohidraulice si noul pachet FluidSIM pentru electrica va fi oferit separate.\"\r\n" +
                                    "  PL=\"Prosimy o wypełnić poniższego formularza w celu rejestracji, dzięki czemu będą mogli Państwo przetestować wersję demonstracyjną oprogramowania FluidSIM ®. W porównaniu do pełnej wersji Wersja demo zawiera kilka ograniczeń, które są opisane na naszej stronie internetowej.\\n\\nProsimy pamiętać o tym, że w wersji demo aktywne są wszystkie warianty oprogramowania. Natomiast w wersji pełnej poszczególne technologie, pneumatyka / elektropneumatyka hydraulika / elektrohydraulika i nowy pakiet FluidSIM dla elektrotechniki są oferowane oddzielnie.\"\r\n" +
                                    "  RU=\"Пожалуйста, заполните следующую регистрационную форму, чтобы иметь возможность попробовать демо-версию FluidSIM ®. По отношению к полной версии Демо-версия содержит некоторые ограничения.\\n\\nОбратите внимание, что в демо-версии включены все технологии. Полные версии ПО по отдельным технологиям пневматика, гидравлика и новый пакет FluidSIM -Электротехника предлагаются по отдельности.\"\r\n" +
                                    "  ES=\"Por favor, rellene el siguiente formulario para registrarse, con el fin de que pueda probar la versión de demostración de FluidSIM®. En comparación con la versión completa, la versión de demostración incluye algunas limitaciones que se describen en nuestra página Internet.\\n\\nTenga en cuenta que la versión de demostración contiene todas las tecnologías. En la versión completa se ofrecen por separado las tecnologías neumática/electroneumática, hidráulica/electrohidráulica y el nuevo conjunto de FluidSIM para electrotécnica.\"\r\n" +
                                    "  FR=\"Veuillez remplir le formulaire d'inscription ci-dessous afin que vous puissiez tester la version de démonstration de FluidSIM®. Par rapport à la version complète, la version de démonstration contient certaines restrictions qui sont décrites sur notre site Internet.\\n\\nNotez que dans la version de démonstration, toutes les technologies sont comprises. Dans la version complète, nous vous proposons chacune des technologies pneumatique/électropneumatique, hydraulique/électrohydraulique et le nouveau paquet FluidSIM séparément.\"\r\n" +
                                    "  PTBR=\"Por favor, preencha o seguinte formulário de inscrição para que possa testar a versão demo do FluidSim®. Em relação a versão completa, esta versão demo possui algumas restrições, que estão descritas em nossa página da internet.\\n\\nNote que na versão demo, todas as tecnologias estão inclusas. Na versão completa, as tecnologias penumática, hidráulica e o novo pacote FluidSim para eletroeletrônica serão oferecidos separadamente.\"\r\n" +
                                    "  SK=\"Vyplňte prosím nasledujúci registračný formulár a my vám umožníme otestovať demonštračnú verziu programu FluidSIM®. Demonštračná verzia programu má v porovnaní s plnou verziou niekoľko obmedzení, ktoré sú opísané na internetovom portáli.\\n\\nUpozorňujeme, že demonštračná verzia obsahuje všetky technológie. V\u00A0plnej verzii Vám ponúkame jednotlivé technológie osobitne pre oblasť pneumatiky/elektropneumatiky, hydrauliky/elektrohydrauliky a nový balík FluidSIM pre elektrotechniku.\"\r\n" +
                                    "  SL=\"Izpolnite prosim naslednji obrazec za registracijo, da boste lahko preskusili demo verzijo FluidSIM®. Demo verzija vsebuje glede na popolno verzijo nekatere omejitve, ki so opisane na naši internetni strani.\\n\\nUpoštevajte prosim, da vsebuje demo verzija vse tehnologije. V popolni verziji vam nudimo posamezne tehnologije, to je pnevmatiko/elektropnevmatiko, hidravliko/elektrohidravliko in novi FluidSIM paket za elektrotehniko ločeno.\"\r\n" +
                                    "  RS=\"Molimo popunite sledeći registracioni formular, kako biste mogli testirati demo verziju FluidSIM-a®. Za razliku od pune verzije, demo verzija ima određenih ograničenja, koja su navedena na našem internet sajtu.\\n\\nMolimo primetite da su u demo verziji sve tehnologije obrađene. U punoj verziji se zasebne tehnologije – pneumatika / elektropneumatika, hidraulika / elektrohidraulika, kao i novi FluidSIM paket za elektro-tehnologiju nude zasebno.\"\r\n" +
                                    "  JA=\"FluidSIM®のデモ版をテストできるように、以下のフォームに必要事項を記入してご登録ください。デモ版は、フルバージョンの機能に対していくつかの制限が含まれています。ホームページをご覧ください。\\n\\nデモ版は空気圧/ 電気空気圧、油圧/電気油圧と電気技術のすべての技術が含まれているデモ版であることに注意してください。\\n\\nフルバージョンでは個々の技術のものが新しいFluidSIMパッケージとして別々に提供されます。\"\r\n" +
                                    "ZHCN=\"请填写注册表格，来获取FluidSIM试用版。与完整版相比，试用版包括了一些我们网站上描述的限制。请注意，试用版包含了所有技术知识。而在完整版中，气动/电气动/液压/电液压和电子技术的FluidSIM新安装包将被单独提供。\"\r\n" +
                                    "/>\r\n\r\n" +

                                    "<text ident=\"~infoTextNoInternetConnection\"\r\n" +
                                    "  ENUS=\"No internet connection available.\"\r\n" +
                                    "  DE=\"Es steht keine Internetverbindung zur Verfügung.\"\r\n" +
                                    "  RO=\"Nu exista conectare la internet.\"\r\n" +
                                    "  PL=\"Brak aktywnego połączenia internetowego.\"\r\n" +
                                    "  RU=\"Подключение к интернету не доступно\"\r\n" +
                                    "  ES=\"No está conectado a Internet.\"\r\n" +
                                    "  FR=\"Aucune connexion Internet disponible.\"\r\n" +
                                    "  PTBR=\"Conexão com internet não disponível.\"\r\n" +
                                    "  SK=\"Nie je k dispozícii internetové pripojenie.\"\r\n" +
                                    "  SL=\"Nobena internetna povezava ni na voljo.\"\r\n" +
                                    "  RS=\"Nema dostupne internet veze.\"\r\n" +
                                    "  JA=\"インタネットが接続されていません。\"\r\n" +
                                    "ZHCN=\"无可用网络连接\"\r\n" +
                                    "/>\r\n\r\n" +

                                    "<text ident=\"~ProxyCredentials\"\r\n" +
                                    "  ENUS=\"Proxy Credentials\"\r\n" +
                                    "  DE=\"Proxy Zugangsdaten\"\r\n" +
                                    "  RO=\"Proxy Credentials\"\r\n" +
                                    "  PL=\"Proxy Credentials\"\r\n" +
                                    "  RU=\"Proxy Credentials\"\r\n" +
                                    "  ES=\"Proxy Credentials\"\r\n" +
                                    "  FR=\"Proxy Credentials\"\r\n" +
                                    "  PTBR=\"Proxy Credentials\"\r\n" +
                                    "  SK=\"Proxy prístupové dáta\"\r\n" +
                                    "  SL=\"Proxy Credentials\"\r\n" +
                                    "  RS=\"Proksi akreditacije\"\r\n" +
                                    "  JA=\"プロキシの資格\"\r\n" +
                                    "ZHCN=\"代理证书\"\r\n" +
                                    "/>\r\n\r\n" +

                                    "<text ident=\"~ButtonOK\"\r\n" +
                                    "  ENUS=\"OK\"\r\n" +
                                    "  DE=\"OK\"\r\n" +
                                    "  RO=\"OK\"\r\n" +
                                    "  PL=\"OK\"\r\n" +
                                    "  RU=\"OK\"\r\n" +
                                    "  ES=\"Aceptar\"\r\n" +
                                    "  FR=\"OK\"\r\n" +
                                    "  PTBR=\"OK\"\r\n" +
                                    "  SK=\"OK\"\r\n" +
                                    "  SL=\"OK\"\r\n" +
                                    "  RS=\"OK\"\r\n" +
                                    "  JA=\"OK\"\r\n" +
                                    "ZHCN=\"确认\"\r\n" +
                                    "/>\r\n\r\n" +

                                    "<text ident=\"~ButtonCancel\"\r\n" +
                                    "  ENUS=\"Cancel\"\r\n" +
                                    "  DE=\"Abbrechen\"\r\n" +
                                    "  RO=\"Anuleaza\"\r\n" +
                                    "  PL=\"Anuluj\"\r\n" +
                                    "  RU=\"Отмена\"\r\n" +
                                    "  ES=\"Cancelar\"\r\n" +
                                    "  FR=\"Annuler\"\r\n" +
                                    "  PTBR=\"Cancelar\"\r\n" +
                                    "  SK=\"Prerušiť\"\r\n" +
                                    "  SL=\"Prekini\"\r\n" +
                                    "  RS=\"Otkazati\"\r\n" +
                                    "  JA=\"キャンセル\"\r\n" +
                                    "ZHCN=\"取消\"\r\n" +
                                    "/>\r\n\r\n" +

                                    "<text ident=\"~UserName\"\r\n" +
                                    "  ENUS=\"User name\"\r\n" +
                                    "  DE=\"Benutzername\"\r\n" +
                                    "  RO=\"Nume\"\r\n" +
                                    "  PL=\"Nazwa\"\r\n" +
                                    "  RU=\"Название\"\r\n" +
                                    "  ES=\"Nombre\"\r\n" +
                                    "  FR=\"Nom\"\r\n" +
                                    "  PTBR=\"Nome\"\r\n" +
                                    "  SK=\"Užívateľské meno\"\r\n" +
                                    "  SL=\"User name\"\r\n" +
                                    "  RS=\"Korisničko ime\"\r\n" +
                                    "  JA=\"ユーザー名\"\r\n" +
                                    "ZHCN=\"用户名\"\r\n" +
                                    "/>\r\n" +
                                    "<text ident=\"~Password\"\r\n" +
                                    "  ENUS=\"Password\"\r\n" +
                                    "  DE=\"Passwort\"\r\n" +
                                    "  RO=\"Parola\"\r\n" +
                                    "  PL=\"Hasło\"\r\n" +
                                    "  RU=\"Пароль\"\r\n" +
                                    "  ES=\"Contraseña\"\r\n" +
                                    "  FR=\"Mot de passe\"\r\n" +
                                    "  PTBR=\"Senha\"\r\n" +
                                    "  SK=\"Heslo\"\r\n" +
                                    "  SL=\"Password\"\r\n" +
                                    "  RS=\"Password\"\r\n" +
                                    "  JA=\"パスワード\"\r\n" +
                                    "ZHCN=\"密码\"\r\n" +
                                    "/>\r\n" +
                                    "<text ident=\"~RememberCredentials\"\r\n" +
                                    "  ENUS=\"Remember my credentials\"\r\n" +
                                    "  DE=\"Anmeldeinformationen speichern\"\r\n" +
                                    "  RO=\"Salva acreditările\"\r\n" +
                                    "  PL=\"Zapisać poświadczenia\"\r\n" +
                                    "  RU=\"Захаваць паўнамоцтвы\"\r\n" +
                                    "  ES=\"Guardar las credenciales\"\r\n" +
                                    "  FR=\"Enregistrer des informations d'identification\"\r\n" +
                                    "  PTBR=\"Salvar credenciais\"\r\n" +
                                    "  SK=\"Uložiť prihlasovacie informácie\"\r\n" +
                                    "  SL=\"Remember my credentials\"\r\n" +
                                    "  RS=\"Zamapti moje prijavne podatke\"\r\n" +
                                    "  JA=\"ご自分の資格情報を覚えておいてください\"\r\n" +
                                    "ZHCN=\"记住我的证书\"\r\n" +
                                    "/>\r\n" +

                                "</translation>";

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cmbSelectLanguage;
        private System.Windows.Forms.Label lblChooseYourLanguage;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.ComboBox cmbCountry;
        private System.Windows.Forms.Label lblMail;
        private System.Windows.Forms.TextBox txtMail;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cmbTitle;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblForename;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.TextBox txtDepartment;
        private System.Windows.Forms.Label lblCustomerID;
        private System.Windows.Forms.TextBox txtCustomerID;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtStreet;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblZIP;
        private System.Windows.Forms.TextBox txtZIP;
        private System.Windows.Forms.CheckBox chkNewsletter;
        private System.Windows.Forms.CheckBox chkPrivacy;
        private System.Windows.Forms.LinkLabel lnklblPrivacy;
        private System.Windows.Forms.Label lblAdressAlternative;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.ComboBox cmbSalutation;
        private System.Windows.Forms.Label lblSalutation;
        private System.Windows.Forms.Label lblNecessaryMail;
        private System.Windows.Forms.Label lblNecessaryName;
        private System.Windows.Forms.Label lblNecessaryForename;
        private System.Windows.Forms.Label lblNecessaryOptCustomerID;
        private System.Windows.Forms.Label lblNecessaryOptStreet;
        private System.Windows.Forms.Label lblNecessaryOptCity;
        private System.Windows.Forms.Label lblNecessaryOptZIP;
        private System.Windows.Forms.Label lblNecessaryPrivacySelection;
        private System.Windows.Forms.Label lblNecessaryInfo;
        private System.Windows.Forms.Button btnSkip;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLic;
        private System.Windows.Forms.TextBox txtCompany2;
        private System.Windows.Forms.Label lblStreet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkSendLicenseInfo;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.Label lblNecessaryOptCompany;
        private System.Windows.Forms.CheckBox chkBoxDemo;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbSelectLanguage = new System.Windows.Forms.ComboBox();
            this.lblChooseYourLanguage = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.lblMail = new System.Windows.Forms.Label();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmbTitle = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblForename = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.lblCustomerID = new System.Windows.Forms.Label();
            this.txtCustomerID = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtStreet = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblZIP = new System.Windows.Forms.Label();
            this.txtZIP = new System.Windows.Forms.TextBox();
            this.chkNewsletter = new System.Windows.Forms.CheckBox();
            this.chkPrivacy = new System.Windows.Forms.CheckBox();
            this.lnklblPrivacy = new System.Windows.Forms.LinkLabel();
            this.lblAdressAlternative = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.cmbSalutation = new System.Windows.Forms.ComboBox();
            this.lblSalutation = new System.Windows.Forms.Label();
            this.lblNecessaryMail = new System.Windows.Forms.Label();
            this.lblNecessaryName = new System.Windows.Forms.Label();
            this.lblNecessaryForename = new System.Windows.Forms.Label();
            this.lblNecessaryOptCustomerID = new System.Windows.Forms.Label();
            this.lblNecessaryOptStreet = new System.Windows.Forms.Label();
            this.lblNecessaryOptCity = new System.Windows.Forms.Label();
            this.lblNecessaryOptZIP = new System.Windows.Forms.Label();
            this.lblNecessaryPrivacySelection = new System.Windows.Forms.Label();
            this.lblNecessaryInfo = new System.Windows.Forms.Label();
            this.btnSkip = new System.Windows.Forms.Button();
            this.backgroundWorkerLic = new System.ComponentModel.BackgroundWorker();
            this.txtCompany2 = new System.Windows.Forms.TextBox();
            this.lblStreet = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkBoxDemo = new System.Windows.Forms.CheckBox();
            this.lblNecessaryOptCompany = new System.Windows.Forms.Label();
            this.chkSendLicenseInfo = new System.Windows.Forms.CheckBox();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSelectLanguage
            // 
            this.cmbSelectLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectLanguage.FormattingEnabled = true;
            this.cmbSelectLanguage.Location = new System.Drawing.Point(197, 11);
            this.cmbSelectLanguage.Name = "cmbSelectLanguage";
            this.cmbSelectLanguage.Size = new System.Drawing.Size(121, 21);
            this.cmbSelectLanguage.TabIndex = 1;
            this.cmbSelectLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbSelectLanguage_SelectedIndexChanged);
            // 
            // lblChooseYourLanguage
            // 
            this.lblChooseYourLanguage.AutoSize = true;
            this.lblChooseYourLanguage.Location = new System.Drawing.Point(10, 14);
            this.lblChooseYourLanguage.Name = "lblChooseYourLanguage";
            this.lblChooseYourLanguage.Size = new System.Drawing.Size(119, 13);
            this.lblChooseYourLanguage.TabIndex = 0;
            this.lblChooseYourLanguage.Text = "~chooseYourLanguage";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(314, 3);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(75, 20);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "~header";
            this.lblHeader.Visible = false;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(12, 19);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(49, 13);
            this.lblCountry.TabIndex = 3;
            this.lblCountry.Text = "~country";
            // 
            // cmbCountry
            // 
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Location = new System.Drawing.Point(147, 16);
            this.cmbCountry.MaxLength = 50;
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(174, 21);
            this.cmbCountry.TabIndex = 4;
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Location = new System.Drawing.Point(12, 46);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(32, 13);
            this.lblMail.TabIndex = 5;
            this.lblMail.Text = "~mail";
            // 
            // txtMail
            // 
            this.txtMail.Location = new System.Drawing.Point(147, 43);
            this.txtMail.MaxLength = 240;
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(174, 20);
            this.txtMail.TabIndex = 6;
            this.txtMail.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 108);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(30, 13);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "~title";
            // 
            // cmbTitle
            // 
            this.cmbTitle.FormattingEnabled = true;
            this.cmbTitle.Location = new System.Drawing.Point(147, 105);
            this.cmbTitle.MaxLength = 35;
            this.cmbTitle.Name = "cmbTitle";
            this.cmbTitle.Size = new System.Drawing.Size(174, 21);
            this.cmbTitle.TabIndex = 11;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(147, 132);
            this.txtName.MaxLength = 35;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(174, 20);
            this.txtName.TabIndex = 13;
            this.txtName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 135);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 13);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "~name";
            // 
            // lblForename
            // 
            this.lblForename.AutoSize = true;
            this.lblForename.Location = new System.Drawing.Point(12, 161);
            this.lblForename.Name = "lblForename";
            this.lblForename.Size = new System.Drawing.Size(58, 13);
            this.lblForename.TabIndex = 15;
            this.lblForename.Text = "~forename";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(147, 158);
            this.txtFirstName.MaxLength = 35;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(174, 20);
            this.txtFirstName.TabIndex = 16;
            this.txtFirstName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(12, 187);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(44, 13);
            this.lblPhone.TabIndex = 18;
            this.lblPhone.Text = "~phone";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(147, 184);
            this.txtPhone.MaxLength = 16;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(174, 20);
            this.txtPhone.TabIndex = 19;
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(12, 213);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(28, 13);
            this.lblFax.TabIndex = 20;
            this.lblFax.Text = "~fax";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(147, 210);
            this.txtFax.MaxLength = 16;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(174, 20);
            this.txtFax.TabIndex = 21;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(12, 239);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(67, 13);
            this.lblDepartment.TabIndex = 22;
            this.lblDepartment.Text = "~department";
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(147, 236);
            this.txtDepartment.MaxLength = 50;
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(174, 20);
            this.txtDepartment.TabIndex = 23;
            // 
            // lblCustomerID
            // 
            this.lblCustomerID.AutoSize = true;
            this.lblCustomerID.Location = new System.Drawing.Point(9, 29);
            this.lblCustomerID.Name = "lblCustomerID";
            this.lblCustomerID.Size = new System.Drawing.Size(68, 13);
            this.lblCustomerID.TabIndex = 0;
            this.lblCustomerID.Text = "~customerID";
            // 
            // txtCustomerID
            // 
            this.txtCustomerID.Location = new System.Drawing.Point(144, 28);
            this.txtCustomerID.MaxLength = 10;
            this.txtCustomerID.Name = "txtCustomerID";
            this.txtCustomerID.Size = new System.Drawing.Size(174, 20);
            this.txtCustomerID.TabIndex = 1;
            this.txtCustomerID.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(9, 73);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(57, 13);
            this.lblCompany.TabIndex = 4;
            this.lblCompany.Text = "~company";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(144, 69);
            this.txtCompany.MaxLength = 35;
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(174, 20);
            this.txtCompany.TabIndex = 5;
            this.txtCompany.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtStreet
            // 
            this.txtStreet.Location = new System.Drawing.Point(144, 138);
            this.txtStreet.MaxLength = 35;
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new System.Drawing.Size(174, 20);
            this.txtStreet.TabIndex = 9;
            this.txtStreet.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(9, 167);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(30, 13);
            this.lblCity.TabIndex = 11;
            this.lblCity.Text = "~city";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(144, 164);
            this.txtCity.MaxLength = 35;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(174, 20);
            this.txtCity.TabIndex = 12;
            this.txtCity.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblZIP
            // 
            this.lblZIP.AutoSize = true;
            this.lblZIP.Location = new System.Drawing.Point(9, 193);
            this.lblZIP.Name = "lblZIP";
            this.lblZIP.Size = new System.Drawing.Size(27, 13);
            this.lblZIP.TabIndex = 14;
            this.lblZIP.Text = "~zip";
            // 
            // txtZIP
            // 
            this.txtZIP.Location = new System.Drawing.Point(144, 190);
            this.txtZIP.MaxLength = 10;
            this.txtZIP.Name = "txtZIP";
            this.txtZIP.Size = new System.Drawing.Size(85, 20);
            this.txtZIP.TabIndex = 15;
            this.txtZIP.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // chkNewsletter
            // 
            this.chkNewsletter.Location = new System.Drawing.Point(12, 221);
            this.chkNewsletter.Name = "chkNewsletter";
            this.chkNewsletter.Size = new System.Drawing.Size(303, 35);
            this.chkNewsletter.TabIndex = 17;
            this.chkNewsletter.Text = "~newsletterSelection";
            this.chkNewsletter.UseVisualStyleBackColor = true;
            // 
            // chkPrivacy
            // 
            this.chkPrivacy.Location = new System.Drawing.Point(12, 311);
            this.chkPrivacy.Name = "chkPrivacy";
            this.chkPrivacy.Size = new System.Drawing.Size(277, 35);
            this.chkPrivacy.TabIndex = 19;
            this.chkPrivacy.Text = "~privacySelection";
            this.chkPrivacy.UseVisualStyleBackColor = true;
            this.chkPrivacy.CheckStateChanged += new System.EventHandler(this.chkPrivacy_CheckStateChanged);
            // 
            // lnklblPrivacy
            // 
            this.lnklblPrivacy.AutoSize = true;
            this.lnklblPrivacy.Location = new System.Drawing.Point(9, 358);
            this.lnklblPrivacy.Name = "lnklblPrivacy";
            this.lnklblPrivacy.Size = new System.Drawing.Size(48, 13);
            this.lnklblPrivacy.TabIndex = 21;
            this.lnklblPrivacy.TabStop = true;
            this.lnklblPrivacy.Text = "~privacy";
            this.lnklblPrivacy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblPrivacy_LinkClicked);
            // 
            // lblAdressAlternative
            // 
            this.lblAdressAlternative.AutoSize = true;
            this.lblAdressAlternative.Location = new System.Drawing.Point(9, 49);
            this.lblAdressAlternative.Name = "lblAdressAlternative";
            this.lblAdressAlternative.Size = new System.Drawing.Size(101, 13);
            this.lblAdressAlternative.TabIndex = 3;
            this.lblAdressAlternative.Text = "~addressAlternative";
            this.lblAdressAlternative.Visible = false;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(628, 410);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(95, 23);
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "~send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // cmbSalutation
            // 
            this.cmbSalutation.FormattingEnabled = true;
            this.cmbSalutation.Location = new System.Drawing.Point(147, 78);
            this.cmbSalutation.MaxLength = 35;
            this.cmbSalutation.Name = "cmbSalutation";
            this.cmbSalutation.Size = new System.Drawing.Size(174, 21);
            this.cmbSalutation.TabIndex = 9;
            // 
            // lblSalutation
            // 
            this.lblSalutation.AutoSize = true;
            this.lblSalutation.Location = new System.Drawing.Point(12, 81);
            this.lblSalutation.Name = "lblSalutation";
            this.lblSalutation.Size = new System.Drawing.Size(59, 13);
            this.lblSalutation.TabIndex = 8;
            this.lblSalutation.Text = "~salutation";
            // 
            // lblNecessaryMail
            // 
            this.lblNecessaryMail.AutoSize = true;
            this.lblNecessaryMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNecessaryMail.Location = new System.Drawing.Point(327, 43);
            this.lblNecessaryMail.Name = "lblNecessaryMail";
            this.lblNecessaryMail.Size = new System.Drawing.Size(14, 18);
            this.lblNecessaryMail.TabIndex = 7;
            this.lblNecessaryMail.Text = "*";
            // 
            // lblNecessaryName
            // 
            this.lblNecessaryName.AutoSize = true;
            this.lblNecessaryName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNecessaryName.Location = new System.Drawing.Point(327, 132);
            this.lblNecessaryName.Name = "lblNecessaryName";
            this.lblNecessaryName.Size = new System.Drawing.Size(14, 18);
            this.lblNecessaryName.TabIndex = 14;
            this.lblNecessaryName.Text = "*";
            // 
            // lblNecessaryForename
            // 
            this.lblNecessaryForename.AutoSize = true;
            this.lblNecessaryForename.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNecessaryForename.Location = new System.Drawing.Point(327, 158);
            this.lblNecessaryForename.Name = "lblNecessaryForename";
            this.lblNecessaryForename.Size = new System.Drawing.Size(14, 18);
            this.lblNecessaryForename.TabIndex = 17;
            this.lblNecessaryForename.Text = "*";
            // 
            // lblNecessaryOptCustomerID
            // 
            this.lblNecessaryOptCustomerID.AutoSize = true;
            this.lblNecessaryOptCustomerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNecessaryOptCustomerID.Location = new System.Drawing.Point(324, 28);
            this.lblNecessaryOptCustomerID.Name = "lblNecessaryOptCustomerID";
            this.lblNecessaryOptCustomerID.Size = new System.Drawing.Size(24, 18);
            this.lblNecessaryOptCustomerID.TabIndex = 2;
            this.lblNecessaryOptCustomerID.Text = "(*)";
            // 
            // lblNecessaryOptStreet
            // 
            this.lblNecessaryOptStreet.AutoSize = true;
            this.lblNecessaryOptStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNecessaryOptStreet.Location = new System.Drawing.Point(324, 138);
            this.lblNecessaryOptStreet.Name = "lblNecessaryOptStreet";
            this.lblNecessaryOptStreet.Size = new System.Drawing.Size(24, 18);
            this.lblNecessaryOptStreet.TabIndex = 10;
            this.lblNecessaryOptStreet.Text = "(*)";
            // 
            // lblNecessaryOptCity
            // 
            this.lblNecessaryOptCity.AutoSize = true;
            this.lblNecessaryOptCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNecessaryOptCity.Location = new System.Drawing.Point(324, 164);
            this.lblNecessaryOptCity.Name = "lblNecessaryOptCity";
            this.lblNecessaryOptCity.Size = new System.Drawing.Size(24, 18);
            this.lblNecessaryOptCity.TabIndex = 13;
            this.lblNecessaryOptCity.Text = "(*)";
            // 
            // lblNecessaryOptZIP
            // 
            this.lblNecessaryOptZIP.AutoSize = true;
            this.lblNecessaryOptZIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNecessaryOptZIP.Location = new System.Drawing.Point(324, 190);
            this.lblNecessaryOptZIP.Name = "lblNecessaryOptZIP";
            this.lblNecessaryOptZIP.Size = new System.Drawing.Size(24, 18);
            this.lblNecessaryOptZIP.TabIndex = 16;
            this.lblNecessaryOptZIP.Text = "(*)";
            // 
            // lblNecessaryPrivacySelection
            // 
            this.lblNecessaryPrivacySelection.AutoSize = true;
            this.lblNecessaryPrivacySelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNecessaryPrivacySelection.Location = new System.Drawing.Point(324, 317);
            this.lblNecessaryPrivacySelection.Name = "lblNecessaryPrivacySelection";
            this.lblNecessaryPrivacySelection.Size = new System.Drawing.Size(14, 18);
            this.lblNecessaryPrivacySelection.TabIndex = 20;
            this.lblNecessaryPrivacySelection.Text = "*";
            // 
            // lblNecessaryInfo
            // 
            this.lblNecessaryInfo.AutoSize = true;
            this.lblNecessaryInfo.Location = new System.Drawing.Point(371, 411);
            this.lblNecessaryInfo.Name = "lblNecessaryInfo";
            this.lblNecessaryInfo.Size = new System.Drawing.Size(80, 13);
            this.lblNecessaryInfo.TabIndex = 5;
            this.lblNecessaryInfo.Text = "~necessaryInfo";
            // 
            // btnSkip
            // 
            this.btnSkip.Location = new System.Drawing.Point(527, 410);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(95, 23);
            this.btnSkip.TabIndex = 6;
            this.btnSkip.Text = "~skip";
            this.btnSkip.UseVisualStyleBackColor = true;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // backgroundWorkerLic
            // 
            this.backgroundWorkerLic.WorkerSupportsCancellation = true;
            this.backgroundWorkerLic.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLic_DoWork);
            this.backgroundWorkerLic.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLic_RunWorkerCompleted);
            // 
            // txtCompany2
            // 
            this.txtCompany2.Location = new System.Drawing.Point(144, 95);
            this.txtCompany2.MaxLength = 35;
            this.txtCompany2.Name = "txtCompany2";
            this.txtCompany2.Size = new System.Drawing.Size(174, 20);
            this.txtCompany2.TabIndex = 7;
            this.txtCompany2.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblStreet
            // 
            this.lblStreet.AutoSize = true;
            this.lblStreet.Location = new System.Drawing.Point(9, 142);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(40, 13);
            this.lblStreet.TabIndex = 8;
            this.lblStreet.Text = "~street";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCountry);
            this.groupBox1.Controls.Add(this.cmbCountry);
            this.groupBox1.Controls.Add(this.lblMail);
            this.groupBox1.Controls.Add(this.txtMail);
            this.groupBox1.Controls.Add(this.lblTitle);
            this.groupBox1.Controls.Add(this.cmbTitle);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.txtFirstName);
            this.groupBox1.Controls.Add(this.lblNecessaryForename);
            this.groupBox1.Controls.Add(this.lblForename);
            this.groupBox1.Controls.Add(this.lblNecessaryName);
            this.groupBox1.Controls.Add(this.txtPhone);
            this.groupBox1.Controls.Add(this.lblNecessaryMail);
            this.groupBox1.Controls.Add(this.lblPhone);
            this.groupBox1.Controls.Add(this.cmbSalutation);
            this.groupBox1.Controls.Add(this.txtFax);
            this.groupBox1.Controls.Add(this.lblSalutation);
            this.groupBox1.Controls.Add(this.lblFax);
            this.groupBox1.Controls.Add(this.txtDepartment);
            this.groupBox1.Controls.Add(this.lblDepartment);
            this.groupBox1.Location = new System.Drawing.Point(7, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(353, 269);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkBoxDemo);
            this.groupBox2.Controls.Add(this.lblNecessaryOptCompany);
            this.groupBox2.Controls.Add(this.chkSendLicenseInfo);
            this.groupBox2.Controls.Add(this.txtCustomerID);
            this.groupBox2.Controls.Add(this.lblCustomerID);
            this.groupBox2.Controls.Add(this.lblStreet);
            this.groupBox2.Controls.Add(this.txtCompany);
            this.groupBox2.Controls.Add(this.txtCompany2);
            this.groupBox2.Controls.Add(this.lblCompany);
            this.groupBox2.Controls.Add(this.txtStreet);
            this.groupBox2.Controls.Add(this.txtCity);
            this.groupBox2.Controls.Add(this.lblNecessaryPrivacySelection);
            this.groupBox2.Controls.Add(this.lblCity);
            this.groupBox2.Controls.Add(this.lblNecessaryOptZIP);
            this.groupBox2.Controls.Add(this.txtZIP);
            this.groupBox2.Controls.Add(this.lblNecessaryOptCity);
            this.groupBox2.Controls.Add(this.lblZIP);
            this.groupBox2.Controls.Add(this.lblNecessaryOptStreet);
            this.groupBox2.Controls.Add(this.chkNewsletter);
            this.groupBox2.Controls.Add(this.lblNecessaryOptCustomerID);
            this.groupBox2.Controls.Add(this.chkPrivacy);
            this.groupBox2.Controls.Add(this.lnklblPrivacy);
            this.groupBox2.Controls.Add(this.lblAdressAlternative);
            this.groupBox2.Location = new System.Drawing.Point(370, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(353, 388);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // chkBoxDemo
            // 
            this.chkBoxDemo.AutoSize = true;
            this.chkBoxDemo.Location = new System.Drawing.Point(267, 365);
            this.chkBoxDemo.Name = "chkBoxDemo";
            this.chkBoxDemo.Size = new System.Drawing.Size(54, 17);
            this.chkBoxDemo.TabIndex = 22;
            this.chkBoxDemo.Text = "Demo";
            this.chkBoxDemo.UseVisualStyleBackColor = true;
            this.chkBoxDemo.Visible = false;
            // 
            // lblNecessaryOptCompany
            // 
            this.lblNecessaryOptCompany.AutoSize = true;
            this.lblNecessaryOptCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNecessaryOptCompany.Location = new System.Drawing.Point(323, 71);
            this.lblNecessaryOptCompany.Name = "lblNecessaryOptCompany";
            this.lblNecessaryOptCompany.Size = new System.Drawing.Size(24, 18);
            this.lblNecessaryOptCompany.TabIndex = 6;
            this.lblNecessaryOptCompany.Text = "(*)";
            // 
            // chkSendLicenseInfo
            // 
            this.chkSendLicenseInfo.Checked = true;
            this.chkSendLicenseInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSendLicenseInfo.Location = new System.Drawing.Point(12, 262);
            this.chkSendLicenseInfo.Name = "chkSendLicenseInfo";
            this.chkSendLicenseInfo.Size = new System.Drawing.Size(303, 43);
            this.chkSendLicenseInfo.TabIndex = 18;
            this.chkSendLicenseInfo.Text = "~sendLicenseSelection";
            this.chkSendLicenseInfo.UseVisualStyleBackColor = true;
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxInfo.Location = new System.Drawing.Point(13, 38);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.Size = new System.Drawing.Size(347, 124);
            this.textBoxInfo.TabIndex = 2;
            this.textBoxInfo.Text = "~infoText";
            // 
            // RegisterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmbSelectLanguage);
            this.Controls.Add(this.lblChooseYourLanguage);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblNecessaryInfo);
            this.Name = "RegisterControl";
            this.Size = new System.Drawing.Size(729, 444);
            this.Load += new System.EventHandler(this.RegistrateMeControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

#pragma warning restore 1591
