using UnityEngine;

namespace DD
{
    /// <summary>
    /// A paged view: the children of its "Viewport/Content" are the pages, each the size of the
    /// view, side by side from left to right; the content is shifted so page mPageIndex第几页0起 shows.
    /// </summary>
    public class DDPageView : MonoBehaviour
    {
        public int mPageIndex第几页0起;

        public int mPageCount页数
        {
            get { return Content.childCount; }
        }

        RectTransform Content
        {
            get { return transform.Find("Viewport/Content").GetComponent<RectTransform>(); }
        }

        void Start()
        {
            UpdatePageViewLayout修改了属性后更新外观();
        }

        /// <summary>
        /// Lays the pages out again after the size or the page index changed.
        /// </summary>
        public void UpdatePageViewLayout修改了属性后更新外观()
        {
            Vector2 size = GetComponent<RectTransform>().sizeDelta;
            RectTransform content = Content;
            for (int i = 0; i < content.childCount; i++)
            {
                RectTransform page = content.GetChild(i).GetComponent<RectTransform>();
                page.sizeDelta = size;
                page.anchoredPosition = new Vector2(i * size.x, 0);
            }
            content.anchoredPosition = new Vector2(-mPageIndex第几页0起 * size.x, 0);
        }
    }
}
