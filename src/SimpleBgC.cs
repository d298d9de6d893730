/*
 * Shows one image, loaded by url, on an NGUI texture child sized w by h. Start builds the texture
 * child and then loads any url set before it ran; a url set later starts its own load. The loadUrl
 * coroutine picks a path by platform and drops any result whose url is no longer current. On
 * success it applies the texture, size and depth and then calls loadOverFun; on failure it retries
 * once. setSize only marks the size as changed, and Update applies it on a later frame.
 */
using System.Collections;
using UnityEngine;
public class SimpleBgC : MonoBehaviour {
    
    public delegate void loadCompleteCallback(string url);
    
    public int depth;
    
    public loadCompleteCallback loadOverFun;
    
    protected UITexture bgtexture_;
    
    public int w = 1;
    
    public int h = 1;
    
    private string _url = string.Empty;
    
    /// <summary>
    /// Set by setSize and cleared by changeSize, so a size change is applied once per change.
    /// </summary>
    private bool sizechanged_;
    
    // Use this for initialization
    void Start() {
        createChildren();
    }
    
    protected virtual void createChildren() {
        bgtexture_ = NGUITools.AddWidget<UITexture>(this.gameObject);
        bgtexture_.name = "pic";
        bgtexture_.transform.localPosition = new Vector3(0, 0, 0);
        bgtexture_.shader = Shader.Find("Unlit/Transparent Colored");
        this.gameObject.transform.localScale = Vector3.one;
        // A url assigned before Start is stored, but its load returned early while bgtexture_ was
        // null, so it is loaded here.
        LoadUrl(_url);
    }
    public string url {
        get {
            return _url;
        }
        set {
            // A null value is ignored, and assigning the current url again does not reload.
            if (value == null) {
                return;
            }
            if (_url == value) {
                return;
            }
            _url = value;
            LoadUrl(value);
        }
    }
    public void setSize(int w, int h) {
        this.w = w;
        this.h = h;
        // Applied from Update rather than here, so it may be called before Start creates
        // bgtexture_.
        sizechanged_ = true;
    }
    public int Width {
        get {
            return w;
        }
    }
    public int Height {
        get {
            return h;
        }
    }
    public void setLocation(float x, float y, float z = 0) {
        this.gameObject.transform.localPosition = new Vector3(x, y, z);
    }
    protected virtual void changeSize() {
        bgtexture_.transform.localScale = Vector3.one;
        bgtexture_.SetDimensions(w, h);
        sizechanged_ = false;
    }
    // Update is called once per frame
    void Update() {
        if (sizechanged_) {
            changeSize();
        }
    }
    public void setGray(bool isgray) {
        if (bgtexture_ == null) {
            return;
        }
        if (isgray) {
            bgtexture_.color = Color.gray;
        } else {
            bgtexture_.color = Color.white;
        }
    }
    /// <summary>
    /// Returns before createChildren has run or for an empty url. The url stays in _url, so
    /// createChildren can load it later.
    /// </summary>
    protected virtual void LoadUrl(string url) {
        if (bgtexture_ == null) {
            return;
        }
        if (url == string.Empty) {
            return;
        }
        StartCoroutine(loadUrl(url));
    }
    
   IEnumerator loadUrl(string url, bool retry = true)
    {
        string path = UrlManagerC.ResourcesRootPath(string.Empty) + "/images/" + url;
        //android 不能直接通过系统API来读sdcard 文件  通过www
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            path = UrlManagerC.GetServerFilePath("/images/" + url);
        }
        else if (!System.IO.File.Exists(path))
        {
            path = UrlManagerC.GetInlayFilePath("hhshResources/images/" + url);
        }
        else
        {
            path = "file://" + path;
        }
        WWW www = new WWW(path);
        www.threadPriority = ThreadPriority.Low;
        yield return www;
        // A load that Unload or a newer url has replaced is dropped.
        if (url != _url)
        {
            yield break;
        }
        if (www.error == null)
        {
            // Each read of www.texture makes a new texture, so it is read once.
            Texture2D texture = www.texture;
            texture.Compress(false);
            bgtexture_.mainTexture = texture;
            bgtexture_.transform.localScale = Vector3.one;
            // The current w and h are applied with the texture, so a load that finishes after
            // setSize still shows at the new size.
            bgtexture_.SetDimensions(this.w, this.h);
            bgtexture_.depth = this.depth;
            if (loadOverFun != null)
            {
                loadOverFun(url);
            }
        }
        else if (retry)
        {
            //重新请求一次
            StartCoroutine(loadUrl(url, false));
        }

    }
    public void Unload() {
        // The image goes, and the empty url starts no load; a later url loads again.
        if (this.bgtexture_ != null) {
            this.bgtexture_.mainTexture = null;
        }
        // This goes through the url setter; if the url is already empty nothing more happens.
        this.url = string.Empty;
    }
}
