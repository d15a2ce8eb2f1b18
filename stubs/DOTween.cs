// Stand-in for DOTween: the scripts import its namespace but call nothing in it.
namespace DG.Tweening { }
