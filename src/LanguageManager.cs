/*
 * Holds references to every localizable UI Text in the main menu and game scenes and fills them
 * from hard-coded string tables. SetTexts picks a table by CurLanguage and by whether the
 * main-menu or the in-game group is wanted. Each call writes only one group, so a scene's manager
 * needs only that group's fields assigned. Other scripts reach the component through the static
 * instance set in Awake, so SetTexts must run after Awake and after CurLanguage holds the wanted
 * index.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageManager : MonoBehaviour
{
    /// <summary>
    /// Every LanguageManager's Awake reassigns this without a duplicate check, so it refers to
    /// whichever copy woke last; the in-game branch of SetTexts reads the language through it.
    /// </summary>
    public static LanguageManager instance;

    /// <summary>
    /// Index into the four tables in SetTexts: 0 English, 1 Turkish, 2 Russian, 3 German. It starts
    /// at 0, and any value outside 0 to 3 makes SetTexts leave every Text unchanged. Hidden from
    /// the Inspector, so it is not edited per scene there.
    /// </summary>
    [HideInInspector] public int CurLanguage;

    /// <summary>
    /// Written only when SetTexts is called with false; these fields can stay unassigned in a scene
    /// that only calls it with true.
    /// </summary>
    [Header("Game Scene")]
    public Text LoadingText2;
    /// <summary>
    /// The pause labels (title, steering mode, sound, resume and main menu) are set in each of the
    /// four in-game tables.
    /// </summary>
    public Text Pause_Title;
    public Text Pause_SteeringMode;
    public Text Pause_Sound;
    public Text Pause_Resume;
    public Text Pause_MainMenu;
    public Text ChooseSteeringMode; // Choose Steering Mode
    public Text GameOver_Title;
    public Text GameOver_MainMenu;
    /// <summary>
    /// The FirstDialog fields get a title, a long body and a button label in every in-game table;
    /// the body strings are the longest values SetTexts writes.
    /// </summary>
    public Text FirstDialog_Title;
    public Text FirstDialog_Body;
    public Text FirstDialog_OK;
    /// <summary>
    /// Both fuel labels are filled in all four in-game tables, so a scene that calls
    /// SetTexts(false) must assign them.
    /// </summary>
    public Text Fuel_BuyFuelButton;
    public Text Fuel_Close;

    /// <summary>
    /// Written only when SetTexts is called with true; a scene that never passes true can leave
    /// these empty.
    /// </summary>
    [Header("Main Menu Scene")]
    public Text CenterButtons_Garage;
    public Text CenterButtons_Career;
    public Text CenterButtons_Multiplayer;
    public Text CenterButtons_Settings;
    public Text CenterButtons_Free;
    public Text CenterButtons_Stats;
    /// <summary>
    /// The exit, settings, multiplayer, stats and rating dialog labels that follow are each written
    /// in all four main-menu tables.
    /// </summary>
    public Text ExitDialog_Body;
    public Text ExitDialog_Yes;
    public Text ExitDialog_No;
    public Text SettingsDialog_Title;
    public Text SettingsDialog_SoundsText;
    public Text SettingsDialog_GraphicText;
    public Text SettingsDialog_LanguageText;
    public Text SettingsDialog_SaveCloseText;
    public Text MultiplayerDialog_Body;
    public Text MultiplayerDialog_Okay;
    public Text StatsDialog_Okay;
    public Text RatingDialog_Body;
    public Text RatingDialog_Close;
    public Text RatingDialog_Rate;
    public Text LoadingText;
    public Text Garage_Back;
    public Text Garage_Power;
    public Text Garage_Weight;
    public Text Garage_MaxSpeed;
    /// <summary>
    /// The three garage dialogs (purchase, not enough and purchased) each get a body and button
    /// labels in every table.
    /// </summary>
    public Text Garage_PurchaseDialog_Body;
    public Text Garage_PurchaseDialog_Yes;
    public Text Garage_PurchaseDialog_No;
    public Text Garage_NotEnoughDialog_Body;
    public Text Garage_NotEnoughDialog_Okay;
    public Text Garage_PurchasedDialog_Body;
    public Text Garage_PurchasedDialog_Okay;
    /// <summary>
    /// SetTexts writes only the word for cash into this field, never an amount.
    /// </summary>
    public Text Top_CashText;
    /// <summary>
    /// Five gift-panel labels plus GiftPanel_Close, all filled in every main-menu table.
    /// </summary>
    public Text GiftPanel_RateTheGame;
    public Text GiftPanel_LikeUsOnFacebook;
    public Text GiftPanel_SubscribeOnYoutube;
    public Text GiftPanel_FollowUsOnInstagram;
    public Text GiftPanel_JointToFacebook;
    public Text GiftPanel_Close;
    /// <summary>
    /// FreeCashButton and FreeCashButton2 receive the same string in every language.
    /// </summary>
    public Text FreeCashButton;
    /// <summary>
    /// Its text carries the same figures, 5500 and 10, in all four languages; only the words around
    /// them are translated.
    /// </summary>
    public Text Free_Mod_Text;
    /// <summary>
    /// Every table writes text containing the figure 150 into this field; if the number changes,
    /// keep all four tables consistent.
    /// </summary>
    public Text Collect_50_Cash;
    /// <summary>
    /// Last main-menu field and the last assignment in each table, so an unassigned field earlier
    /// in the group stops this one from being written.
    /// </summary>
    public Text FreeCashButton2;

    void Awake()
    {
        // Awake runs before any Start, so in a scene with one manager, scripts that call SetTexts
        // from Start or later find instance already set.
        instance = this;
    }

    /// <summary>
    /// isMainMenu picks the field group: true writes the main-menu Texts, false the in-game ones.
    /// The main-menu branch reads this object's CurLanguage, while the in-game branch reads
    /// instance.CurLanguage, so the two agree only when this object is the static instance. For
    /// example, with CurLanguage 1 and isMainMenu true, CenterButtons_Garage becomes "Garaj".
    /// Assignments run in order, so an unassigned Text in the chosen group throws and leaves every
    /// later field in that table unwritten.
    /// </summary>
    public void SetTexts(bool isMainMenu)
    {
        if (isMainMenu)
        {
            // The language is chosen by an if/else-if chain rather than a lookup; adding a
            // language means a new branch here and another in the in-game half, each writing every
            // field of its group.
            if (CurLanguage == 0)
            {
                #region English

                // Each main-menu table assigns the same 43 fields in the same order; a field added
                // to the group needs a line in all four tables, or it keeps whatever text it had
                // before in some languages.
                CenterButtons_Garage.text = "Garage"; // Garage
                CenterButtons_Career.text = "Career"; // Career
                CenterButtons_Multiplayer.text = "Challenge"; // Challenge
                CenterButtons_Settings.text = "Settings"; // Settings
                CenterButtons_Free.text = "Free"; // Free
                CenterButtons_Stats.text = "Stats"; // Stats
                ExitDialog_Body.text = "Are you sure you want to quit?"; // Çıkmak istediğinden emin misin?
                ExitDialog_Yes.text = "Yes"; // Evet
                ExitDialog_No.text = "No"; // Hayır
                SettingsDialog_Title.text = "Settings"; // Ayarlar
                SettingsDialog_SoundsText.text = "Sounds :"; // Sesler
                SettingsDialog_GraphicText.text = "Graphic :"; // Grafik
                SettingsDialog_LanguageText.text = "Language :"; // Dil
                SettingsDialog_SaveCloseText.text = "Save & Close"; // Kaydet & Kapat
                MultiplayerDialog_Body.text = "The multiplayer feature will be added soon."; // Çoklu oyuncu özelliği çok yakında eklenecektir!
                MultiplayerDialog_Okay.text = "OK"; // Tamam
                StatsDialog_Okay.text = "OK"; // Tamam
                RatingDialog_Body.text = "Are you having fun?"; // Eğleniyor musun?
                RatingDialog_Close.text = "Close"; // Kapat
                RatingDialog_Rate.text = "Rate"; // Değerlendir
                LoadingText.text = "Loading"; // Yükleniyor
                Garage_Back.text = "Back"; // Geri
                Garage_Power.text = "Power"; // Güç
                Garage_Weight.text = "Weight"; // Ağırlık
                Garage_MaxSpeed.text = "Max Speed"; // Maximum Hız
                Garage_PurchaseDialog_Body.text = "Are you sure to buy this car?"; //Bu arabayı satın almak istediğinden emin misin?
                Garage_PurchaseDialog_Yes.text = "Yes"; // Evet
                Garage_PurchaseDialog_No.text = "No"; // Hayır
                Garage_NotEnoughDialog_Body.text = "Not enough cash."; // Yetersiz PARA
                Garage_NotEnoughDialog_Okay.text = "OK"; // Tamam
                Garage_PurchasedDialog_Body.text = "The car was purchased."; // Araba satın alındı.
                Garage_PurchasedDialog_Okay.text = "OK"; // Tamam
                Top_CashText.text = "Cash"; // PARA
                GiftPanel_RateTheGame.text = "Rate The Game"; // Oyunu değerlendir
                GiftPanel_LikeUsOnFacebook.text = "Like Us On Facebook"; // Bizi Facebook'tan beğen
                GiftPanel_SubscribeOnYoutube.text = "Subscribe On Youtube"; // Youtube!dan abone ol
                GiftPanel_FollowUsOnInstagram.text = "Follow Us On Instagram"; // Bizi Instagram'dan takip et
                GiftPanel_JointToFacebook.text = "Joint To Facebook"; // Facebook grubuna katıl
                GiftPanel_Close.text = "Close"; // Kapat
                FreeCashButton.text = "Free Cash"; // BEDAVA PARA
                Free_Mod_Text.text = "$5500 or 10 Customer";
                Collect_50_Cash.text = "Collect 150 Cash";
                // Last line of the English table; because of the else-if chain, only one table
                // runs per call.
                FreeCashButton2.text = "Free Cash";
                #endregion
            }
            else if (CurLanguage == 1)
            {
                #region Turkish

                // Turkish table; strings are written exactly as shown, with no fallback to another
                // table for any field.
                CenterButtons_Garage.text = "Garaj"; // Garaj
                CenterButtons_Career.text = "Kariyer"; // Kariyer
                CenterButtons_Multiplayer.text = "Meydan okuma"; // Meydan okuma
                CenterButtons_Settings.text = "Ayarlar"; // Ayarlar
                CenterButtons_Free.text = "Serbest"; // Serbest
                CenterButtons_Stats.text = "Istatistikler"; // Istatistikler
                ExitDialog_Body.text = "Çıkmak istediğinden emin misin?"; // Çıkmak istediğinden emin misin?
                ExitDialog_Yes.text = "Evet"; // Evet
                ExitDialog_No.text = "Hayır"; // Hayır
                SettingsDialog_Title.text = "Ayarlar"; // Ayarlar
                SettingsDialog_SoundsText.text = "Sesler :"; // Sesler
                SettingsDialog_GraphicText.text = "Grafik :"; // Grafik
                SettingsDialog_LanguageText.text = "Dil :"; // Dil
                SettingsDialog_SaveCloseText.text = "Kaydet & Kapat"; // Kaydet & Kapat
                MultiplayerDialog_Body.text = "Çoklu oyuncu özelliği çok yakında eklenecektir!";
                MultiplayerDialog_Okay.text = "Tamam"; // Tamam
                StatsDialog_Okay.text = "Tamam"; // Tamam
                RatingDialog_Body.text = "Eğleniyor musun?"; // Eğleniyor musun?
                RatingDialog_Close.text = "Close"; // Kapat
                RatingDialog_Rate.text = "Rate"; // Değerlendir
                LoadingText.text = "Yükleniyor"; // Yükleniyor
                Garage_Back.text = "Geri"; // Geri
                Garage_Power.text = "Güç"; // Güç
                Garage_Weight.text = "Ağırlık"; // Ağırlık
                Garage_MaxSpeed.text = "Max Hız"; // Maximum Hız
                Garage_PurchaseDialog_Body.text = "Bu arabayı satın almak istediğinden emin misin?"; // Bu arabayı satın almak istediğinden emin misin?
                Garage_PurchaseDialog_Yes.text = "Evet"; // Evet
                Garage_PurchaseDialog_No.text = "Hayır"; // Hayır
                Garage_NotEnoughDialog_Body.text = "Yetersiz para."; // Yetersiz PARA
                Garage_NotEnoughDialog_Okay.text = "Tamam"; // Tamam
                Garage_PurchasedDialog_Body.text = "Araba satın alındı."; // Araba satın alındı.
                Garage_PurchasedDialog_Okay.text = "Tamam"; // Tamam
                Top_CashText.text = "Para"; // PARA
                GiftPanel_RateTheGame.text = "Oyunu değerlendir"; // Oyunu değerlendir
                GiftPanel_LikeUsOnFacebook.text = "Bizi Facebook'tan beğen"; // Bizi Facebook'tan beğen
                GiftPanel_SubscribeOnYoutube.text = "Youtube!dan abone ol"; // Youtube!dan abone ol
                GiftPanel_FollowUsOnInstagram.text = "Bizi Instagram'dan takip et"; // Bizi Instagram'dan takip et
                GiftPanel_JointToFacebook.text = "Facebook grubuna katıl"; // Facebook grubuna katıl
                GiftPanel_Close.text = "Kapat"; // Kapat
                FreeCashButton.text = "Bedava Para"; // BEDAVA PARA
                Free_Mod_Text.text = "$5500 veya 10 Müşteri";
                Collect_50_Cash.text = "150$ Nakit toplayın";
                FreeCashButton2.text = "Bedava Para";
                #endregion
            }
            else if (CurLanguage == 2)
            {
                #region Russian

                // The Cyrillic strings are stored directly in the source, so this file must keep
                // an encoding that preserves them, such as UTF-8.
                CenterButtons_Garage.text = "Гараж"; // Garage
                CenterButtons_Career.text = "Карьера"; // Career
                CenterButtons_Multiplayer.text = "Вызов"; // Challenge
                CenterButtons_Settings.text = "Настройки"; // Settings
                CenterButtons_Free.text = "Свободно"; // Free
                CenterButtons_Stats.text = "Статистика"; // Stats
                ExitDialog_Body.text = "Вы уверены, что хотите выйти?"; // Çıkmak istediğinden emin misin?
                ExitDialog_Yes.text = "Да"; // Evet
                ExitDialog_No.text = "Нет"; // Hayır
                SettingsDialog_Title.text = "Настройки"; // Ayarlar
                SettingsDialog_SoundsText.text = "Звуки "; // Sesler
                SettingsDialog_GraphicText.text = "графический"; // Grafik
                SettingsDialog_LanguageText.text = "язык"; // Dil
                SettingsDialog_SaveCloseText.text = "Сохранить и закрыть"; // Kaydet & Kapat
                MultiplayerDialog_Body.text = "Многопользовательская функция будет добавлена в ближайшее время."; // Çoklu oyuncu özelliği çok yakında eklenecektir!
                MultiplayerDialog_Okay.text = "ОК."; // Tamam
                StatsDialog_Okay.text = "ОК."; // Tamam
                RatingDialog_Body.text = "Весело ли тебе?"; // Eğleniyor musun?
                RatingDialog_Close.text = "Close"; // Kapat
                RatingDialog_Rate.text = "Rate"; // Değerlendir
                LoadingText.text = "загрузка"; // Yükleniyor
                Garage_Back.text = "назад"; // Geri
                Garage_Power.text = "Мощность"; // Güç
                Garage_Weight.text = "вес"; // Ağırlık
                Garage_MaxSpeed.text = "Максимальная скорость"; // Maximum Hız
                Garage_PurchaseDialog_Body.text = "Вы действительно хотите купить этот автомобиль?"; // Bu arabayı satın almak istediğinden emin misin?
                Garage_PurchaseDialog_Yes.text = "да"; // Evet
                Garage_PurchaseDialog_No.text = "нет"; // Hayır
                Garage_NotEnoughDialog_Body.text = "Не достаточно наличных."; // Yetersiz PARA
                Garage_NotEnoughDialog_Okay.text = "ОК"; // Tamam
                Garage_PurchasedDialog_Body.text = "Автомобиль был куплен."; // Araba satın alındı.
                Garage_PurchasedDialog_Okay.text = "ОК"; // Tamam
                Top_CashText.text = "Денежные средства"; // PARA
                GiftPanel_RateTheGame.text = "Оцените игру"; // Oyunu değerlendir
                GiftPanel_LikeUsOnFacebook.text = "Поставьте нам лайк на Facebook"; // Bizi Facebook'tan beğen
                GiftPanel_SubscribeOnYoutube.text = "Подписаться на Youtube"; // Youtube!dan abone ol
                GiftPanel_FollowUsOnInstagram.text = "Следуй за нами на Instagram"; // Bizi Instagram'dan takip et
                GiftPanel_JointToFacebook.text = "Совместное использование Facebook"; // Facebook grubuna katıl
                GiftPanel_Close.text = "Закрыть"; // Kapat
                FreeCashButton.text = "Легкие деньги"; // BEDAVA PARA
                Free_Mod_Text.text = "$5500 или 10 клиентов";
                Collect_50_Cash.text = "Сбор 150 наличных денег";
                FreeCashButton2.text = "Легкие деньги";
                #endregion
            }
            else if (CurLanguage == 3)
            {
                #region German

                // German table; like the others it writes all 43 main-menu fields, so no text from
                // a previous language is left after a switch.
                CenterButtons_Garage.text = "Garage"; // Garage
                CenterButtons_Career.text = "Karriere"; // Career
                CenterButtons_Multiplayer.text = "Herausforderung"; // Challenge
                CenterButtons_Settings.text = "Einstellungen"; // Settings
                CenterButtons_Free.text = "Frei"; // Free
                CenterButtons_Stats.text = "Stats"; // Stats
                ExitDialog_Body.text = "Sind Sie sicher, dass Sie aufhören wollen?"; // Çıkmak istediğinden emin misin?
                ExitDialog_Yes.text = "Ja"; // Evet
                ExitDialog_No.text = "Nein"; // Hayır
                SettingsDialog_Title.text = "Einstellungen"; // Ayarlar
                SettingsDialog_SoundsText.text = "Geräusche"; // Sesler
                SettingsDialog_GraphicText.text = "Grafik"; // Grafik
                SettingsDialog_LanguageText.text = "Sprache"; // Dil
                SettingsDialog_SaveCloseText.text = "Speichern & Schließen"; // Kaydet & Kapat
                MultiplayerDialog_Body.text = "Die Multiplayer-Funktion wird demnächst hinzugefügt."; // Çoklu oyuncu özelliği çok yakında eklenecektir!
                MultiplayerDialog_Okay.text = "OK."; // Tamam
                StatsDialog_Okay.text = "OK."; // Tamam
                RatingDialog_Body.text = "Hast du Spaß?"; // Eğleniyor musun?
                RatingDialog_Close.text = "Close"; // Kapat
                RatingDialog_Rate.text = "Rate"; // Değerlendir
                LoadingText.text = "Laden"; // Yükleniyor
                Garage_Back.text = "Zurück"; // Geri
                Garage_Power.text = "Leistung"; // Güç
                Garage_Weight.text = "Gewicht"; // Ağırlık
                Garage_MaxSpeed.text = "Höchstgeschwindigkeit"; // Maximum Hız
                Garage_PurchaseDialog_Body.text = "Sind Sie sicher, dieses Auto zu kaufen?"; // Bu arabayı satın almak istediğinden emin misin?
                Garage_PurchaseDialog_Yes.text = "Ja"; // Evet
                Garage_PurchaseDialog_No.text = "Nein"; // Hayır
                Garage_NotEnoughDialog_Body.text = "Nicht genug Geld."; // Yetersiz PARA
                Garage_NotEnoughDialog_Okay.text = "OK"; // Tamam
                Garage_PurchasedDialog_Body.text = "Das Auto wurde gekauft."; // Araba satın alındı.
                Garage_PurchasedDialog_Okay.text = "OK"; // Tamam
                Top_CashText.text = "Kasse"; // PARA
                GiftPanel_RateTheGame.text = "Rate The Game"; // Oyunu değerlendir
                GiftPanel_LikeUsOnFacebook.text = "Like Us On Facebook"; // Bizi Facebook'tan beğen
                GiftPanel_SubscribeOnYoutube.text = "Subscribe On Youtube"; // Youtube!dan abone ol
                GiftPanel_FollowUsOnInstagram.text = "Follow Us On Instagram"; // Bizi Instagram'dan takip et
                GiftPanel_JointToFacebook.text = "Joint To Facebook"; // Facebook grubuna katıl
                GiftPanel_Close.text = "Schließen"; // Kapat
                FreeCashButton.text = "Freies Geld"; // BEDAVA PARA
                Free_Mod_Text.text = "$5500 oder 10 Kunden";
                Collect_50_Cash.text = "Sammle 150$ Bargeld";
                FreeCashButton2.text = "Freies Geld";
                #endregion
            }
        }
        else
        {
            // Reads the language through the static instance rather than this object's field; with
            // a single manager per scene, both are the same.
            if (instance.CurLanguage == 0)
            {
                #region English

                // Each in-game table writes the same 14 Game Scene fields, so switching language
                // and then calling SetTexts(false) replaces every one of them.
                LoadingText2.text = "Loading"; // Yükleniyor
                Pause_Title.text = "Paused"; // Durduruldu
                Pause_SteeringMode.text = "Steering Mode"; // Kontrol
                Pause_Sound.text = "Sound"; // Ses
                Pause_Resume.text = "Resume"; // Devam
                Pause_MainMenu.text = "Main Menu"; // Ana Menü
                ChooseSteeringMode.text = "Choose Steering Mode"; // Kontrol
                GameOver_Title.text = "The time is over"; // Süre Bitti
                GameOver_MainMenu.text = "Main Menu"; // Ana Menü
                FirstDialog_Title.text = "Goal"; // Hedef
                // The whole body goes into one Text; how it wraps depends on that component's
                // layout settings, not on this code.
                FirstDialog_Body.text = "Find a customer before time runs out and drive him to the requested address. You will get extra time for each customer you deliver";
                FirstDialog_OK.text = "OK"; // Tamam
                Fuel_BuyFuelButton.text = "Buy Fuel";
                Fuel_Close.text = "Close";
                #endregion
            }
            else if (instance.CurLanguage == 1)
            {
                #region Turkish

                // Turkish in-game table, with the same field order as the English one above.
                LoadingText2.text = "Yükleniyor"; // Yükleniyor
                Pause_Title.text = "Durduruldu"; // Durduruldu
                Pause_SteeringMode.text = "Kontrol"; // Kontrol
                Pause_Sound.text = "Ses"; // Ses
                Pause_Resume.text = "Devam"; // Devam
                Pause_MainMenu.text = "Ana Menü"; // Ana Menü
                ChooseSteeringMode.text = "Kontrol Seç"; // Kontrol
                GameOver_Title.text = "Süre Bitti"; // Süre Bitti
                GameOver_MainMenu.text = "Ana Menü"; // Ana Menü
                FirstDialog_Title.text = "Hedef"; // Hedef
                FirstDialog_Body.text = "Zaman bitmeden bir müşteri bul ve onu adresine teslim et. Her müşteriyi teslim ettiğinde ekstra puan süre kazanacaksın.";
                FirstDialog_OK.text = "Tamam"; // Tamam
                Fuel_BuyFuelButton.text = "Satın al";
                Fuel_Close.text = "Kapat";
                #endregion
            }
            else if (instance.CurLanguage == 2)
            {
                #region Russian

                // Russian in-game table, with the same 14 fields in the same order.
                LoadingText2.text = "загрузка";// Yükleniyor
                Pause_Title.text = "Приостановлена"; // Durduruldu
                Pause_SteeringMode.text = "Рулевой режим"; // Kontrol
                Pause_Sound.text = "звук"; // Ses
                Pause_Resume.text = "Продолжить"; // Devam
                Pause_MainMenu.text = "Главное меню"; // Ana Menü
                ChooseSteeringMode.text = "Выберите режим рулевого управления"; // Kontrol
                GameOver_Title.text = "Время вышло"; // Süre Bitti
                GameOver_MainMenu.text = "Главное меню"; // Ana Menü
                FirstDialog_Title.text = "Цель"; // Hedef
                FirstDialog_Body.text = "Найдите клиента до истечения времени и отведите его по указанному адресу. Вы получите дополнительное время для каждого клиента, которого вы доставляете";
                FirstDialog_OK.text = "ОК"; // Tamam
                Fuel_BuyFuelButton.text = "Купить топливо";
                Fuel_Close.text = "Закрыть";
                #endregion
            }
            else if (instance.CurLanguage == 3)
            {
                #region German

                // German in-game table and the last branch; a CurLanguage of 4 or more, or below
                // 0, falls past it and leaves all 14 fields untouched.
                LoadingText2.text = "Laden"; // Yükleniyor
                Pause_Title.text = "Pausiert"; // Durduruldu
                Pause_SteeringMode.text = "Lenkmodus"; // Kontrol
                Pause_Sound.text = "Klingen"; // Ses
                Pause_Resume.text = "Fortsetzen"; // Devam
                Pause_MainMenu.text = "Hauptmenü"; // Ana Menü
                ChooseSteeringMode.text = "Wählen Sie Lenkmodus"; // Kontrol
                GameOver_Title.text = "Die Zeit ist um"; // Süre Bitti
                GameOver_MainMenu.text = "Hauptmenü"; // Ana Menü
                FirstDialog_Title.text = "Tor"; // Hedef
                FirstDialog_Body.text = "Finden Sie einen Kunden, bevor die Zeit abläuft und fährt ihn zur gewünschten Adresse. Sie erhalten zusätzliche Zeit für jeden Kunden, den Sie liefern";
                FirstDialog_OK.text = "OK"; // Tamam
                Fuel_BuyFuelButton.text = "Treibstoff kaufen";
                Fuel_Close.text = "Schließen";
                #endregion
            }
        }
    }
}
