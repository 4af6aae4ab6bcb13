using System.Collections.ObjectModel;

namespace Siemens.SinuTrain.FrameapplicationWPF {
  /// <summary>
  /// Non-generic subclass gives XAML a nameable type; change notifications come from
  /// ObservableCollection.
  /// </summary>
  public class SiTVersionDataCollection : ObservableCollection<SiTVersionData> {
    //Der komplette Klasseninhalt ist vererbt
  }
}
