/*
 * Adds no members of its own; all behaviour comes from SiTBaseVM.
 */
namespace Siemens.SinuTrain.FrameapplicationWPF {
  public class SiTMachListElement : SiTBaseVM {
  }
}
