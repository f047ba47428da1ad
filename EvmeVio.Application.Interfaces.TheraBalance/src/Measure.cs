namespace EvmeVio.Application.Interfaces.TheraBalance {
   using System;
   using System.Drawing;
   using System.Runtime.InteropServices;
   using System.Windows.Forms;
   using Application;
   using Application.Globalization;
   using Properties;
   using GUI.Controls;

   /// <summary>
   /// Kapselt die Theradur-Ergebnisse, stellt Messmethoden und das generierte Datenbankergebnis bereit.
   /// </summary>
   internal class Measure : IDisposable{

      /// <summary>
      /// Der Dauer dieser Messung.
      /// </summary>
      private readonly int _duration;
      /// <summary>
      /// Die Schwierigkeitsstufe.
      /// </summary>
      private readonly int _level;
      /// <summary>
      /// Die ID der Übung.
      /// </summary>
      private readonly int _measureType;

      /// <summary>
      /// Der Fortschritts-Callback der laufenden Messung.
      /// </summary>
      private IEvmeVioProgressCallback _callback;

      /// <summary>
      /// Initialisiert das Messobjekt.
      /// </summary>
      /// <param name="measureType">Die Übungs-ID.</param>
      /// <param name="level">Die Schwierigkeit.</param>
      /// <param name="duration">Die Dauer.</param>
      public Measure(int measureType, int level, int duration) {
         _measureType = measureType;
         _level = level;
         _duration = duration;
      }

      public void Dispose() {
      }

      /// <summary>
      /// Startet die Messung.
      /// </summary>
      /// <returns>Das Testergebnis.</returns>
      internal TheraBalanceResult StartMeasure(IEvmeVioProgressCallback callback) {
         _callback = callback;
         ThgaParas para = CreateParameterSet();

         try {
            // Five steps are announced, but the image rendering later starts its own Begin/End
            // sequences on the same callback.
            callback.Begin(5, "Starte Messung");

            callback.NextStep("Messung läuft");
            if (InitializeAndWait(para) == false) {
               //Irgendwas ist schief gelaufen
               callback.End();
               return null;
            }

            callback.NextStep("Die Messdaten werden ausgelesen");
            TPunkte[] data = ReadDataset();

            if (data == null) {
               //Irgendwas ist schief gelaufen
               callback.End();
               return null;
            }

            callback.NextStep("Auswertung wird ausgelesen");
            TStatistik statistic = ReadStatisticData();

            // The score is taken before FinalizeApi, which is called only afterwards.
            int score = HgaDispWrapper.GetScore();

            callback.NextStep("Die Messung wird beendet.");
            FinalizeMeasure();

            callback.End();
            // Rendering runs after the driver has been finalized and after callback.End, so it
            // uses only the copied managed data.
            return ProcessData(statistic, data, score);
         }
         catch (Exception e) {
            // Any exception, including one thrown while rendering, is shown to the user and the
            // measurement yields null.
            MessageBox.Show(e.ToString());
         }
         return null;
      }

      /// <summary>
      /// Verarbeitet die gegebenen Daten.
      /// </summary>
      /// <param name="statistic">Die Statistik-Daten.</param>
      /// <param name="data">Die Messdaten.</param>
      /// <param name="score">Das echte Score-Ergebnis.</param>
      /// <returns>Das Theradur-Endergebnis.</returns>
      private TheraBalanceResult ProcessData(TStatistik statistic, TPunkte[] data, int score) {
         Image[] images = ImageRenderer.RenderImages(_measureType, data, _callback);
         return new TheraBalanceResult {
            Beurteilung = statistic.Bewertung,
            Description = statistic.Auswertung,
            Point = score,
            ResultImage = images[0],
            AllocationImage = images[1],
            Duration = _duration,
            MeasureType = _measureType,
            Level = _level,
            Index = GetIndex(statistic.Bewertung)
         };
      }

      private static int GetIndex(double bewertung) {
         // For example a rating of 1.7 truncates to 1 and gives index 5; a higher rating gives a
         // lower index.
         return 6 - (int)bewertung;
      }

      private static void FinalizeMeasure() {
         if (HgaDispWrapper.FinalizeApi() == -1) {
            ShowWarning("FinalizeMeasure.-1");
         }
      }

      private static TPunkte[] ReadDataset() {
         int pointCount;
         IntPtr ptrer;
         int result = HgaDispWrapper.Data(out ptrer, out pointCount);
         switch (result) {
            case -1:
               //Versuch früher als 1s nach Ende der Messung auszulesen
               ShowWarning("ReadDataset.-1");
               return null;
            case -2:
               //Unzulässige Parameter (falsche Objektadresse bzw. Anzahl)
               ShowWarning("ReadDataset.-2");
               return null;
            case 0:
               //Zum gewünschten Message-ID existiert kein Datensatz im Hintergrundspeicher
               ShowWarning("ReadDataset.0");
               return null;
            default:
               // Any positive result counts as success; pointCount structs are copied one by one
               // from native memory.
               TPunkte[] pts = new TPunkte[pointCount];
               for (int i = 0; i < pts.Length; i++) {
                  TPunkte p = (TPunkte)Marshal.PtrToStructure(ptrer, typeof(TPunkte));
                  pts[i] = p;
                  // ToInt32 truncates pointers in a 64-bit process, so this stepping assumes a
                  // 32-bit process.
                  ptrer = new IntPtr(ptrer.ToInt32() + Marshal.SizeOf(typeof(TPunkte)));
               }
               return pts;
         }
      }

      private static void ShowWarning(string errorId) {
         string description = GlobalizationManager.Instance.GetString(typeof(Measure), errorId);
         string sHeadline = GlobalizationManager.Instance.GetString(typeof(Measure), "measureError");
         EvmeVioUI.Instance.ShowWarning(sHeadline, errorId + ": " + description, true);
      }

      private static TStatistik ReadStatisticData() {
         TStatistik data;
         // On -1 a warning is shown, but the struct filled by the out parameter is still returned.
         if (HgaDispWrapper.GetStatistics(out data) == -1) {
            ShowWarning("ReadStatisticData.-1");
         }

         FixStatisticDataCStringFormat(ref data);
         return data;
      }

      /// <summary>
      /// Behebt die falsche Übergabe von Strings mittels CHAR (von CHAR kommt man mit CharBuffer[] an den richtigen String).
      /// </summary>
      /// <param name="data">Die zu fixierenden Daten.</param>
      private static void FixStatisticDataCStringFormat(ref TStatistik data) {
         if (string.IsNullOrEmpty(data.Auswertung) == false)
            data.Auswertung = data.Auswertung.Substring(1);
      }

      /// <summary>
      /// Initialisiert das Messmodul mit den gegebenen Parametern und wartet auf das interne Signal das Ergebnis zu verwenden.
      /// </summary>
      /// <param name="parameter">Die Parameter.</param>
      private static bool InitializeAndWait(ThgaParas parameter) {
         try {
            uint dispMsgId = 0;
            switch (HgaDispWrapper.Initialize(parameter, ref dispMsgId)) {
               case -1:
                  //Fehlgeschlagen wegen ungültiger Messparameter
                  ShowWarning("InitializeAndWait.-1");
                  return false;
               case -2:
                  //Fehlgeschlagen wegen ungültiger Verbindungsparameter
                  ShowWarning("InitializeAndWait.-2");
                  return false;
               case -3:
                  //Fehlgeschlagen wegen fehlender Schnittstellenfreigabe
                  ShowWarning("InitializeAndWait.-3");
                  return false;
               case -4:
                  //Fehlgeschlagen weil nicht genügend Systemresourcen verfuegbar sind
                  ShowWarning("InitializeAndWait.-4");
                  return false;
               case -5:
                  //Bei der Parameterübergabe handelte es sich um keine gültige Adresse
                  ShowWarning("InitializeAndWait.-5");
                  return false;
               case -6:
                  //Kein freier Speicherplatz für ein Objekt vorhanden
                  ShowWarning("InitializeAndWait.-6");
                  return false;
               default:
                  // Blocks without a timeout until the driver signals the message ID; the UI
                  // thread waits the whole time if this is called there.
                  HgaDispWrapper.WaitForSingleObject(dispMsgId, -1);
                  return true;
            }
         }
         catch (DllNotFoundException e) {
            EvmeVioUI.Instance.ShowWarning(
               GlobalizationManager.Instance.GetString(typeof(Measure), "DriverNotFound"),
               string.Format(GlobalizationManager.Instance.GetString(typeof(Measure), "DriverNotFoundDescription", Environment.NewLine, e)),
               true
               );
         }
         return false;
      }

      /// <summary>
      /// Erstellt das Parameter-Objekt für die Initialisierung.
      /// </summary>
      /// <returns>Das Parameter-Objekt.</returns>
      private ThgaParas CreateParameterSet() {
         ThgaParas para;
         // Duration is given in minutes and converted to seconds; a short allows at most 32767
         // seconds.
         para.Dauer = (short)(_duration * 60);
         para.Schwierigkeit = (short)_level;
         // The exercise ID goes into the driver field named Level, and the level goes into
         // Schwierigkeit.
         para.Level = (byte)_measureType;
         para.Sprache = 1;
         para.MaxWinkel = 22;
         return para;
      }

      /// <summary>
      /// Gibt das Übungsbild zurück.
      /// </summary>
      /// <returns>Das Übungsbild.</returns>
      internal Image GetExerciseImage() {
         return Resources.ResourceManager.GetObject("uebung" + _measureType) as Image;
      }

      internal Image GetExerciseThumb() {
         return Resources.ResourceManager.GetObject("uebung" + _measureType + "_thumb") as Image;
      }

      /// <summary>
      /// Gibt den Übungsnamen zurück.
      /// </summary>
      internal string GetExerciseName() {
         return GlobalizationManager.Instance.GetString(typeof(Measure), "Uebung." + _measureType);
      }

      /// <summary>
      /// Gibt die Übungs-ID zurück.
      /// </summary>
      public int GetExerciseId() {
         return _measureType;
      }
   }
}
