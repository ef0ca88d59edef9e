// Stand-in for DOTween.
namespace DG.Tweening { }
