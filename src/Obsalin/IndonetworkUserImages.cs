/*
 * Holds one image record as four properties, each a bare get/set over its own private field with
 * no checks or conversion.
 */
namespace Obsalin
{
  public class IndonetworkUserImages
  {
    private string externalId;
    private int imageHeight;
    /// <summary>
    /// Stored as a long, so an id above int's 2,147,483,647 limit still fits without overflow.
    /// </summary>
    private long imageId;
    private string imageUrl;

    public string external_id
    {
      get
      {
        return this.externalId;
      }
      set
      {
        this.externalId = value;
      }
    }

    public int height
    {
      get
      {
        return this.imageHeight;
      }
      set
      {
        this.imageHeight = value;
      }
    }

    public long id
    {
      get
      {
        return this.imageId;
      }
      set
      {
        this.imageId = value;
      }
    }

    public string url
    {
      get
      {
        return this.imageUrl;
      }
      set
      {
        this.imageUrl = value;
      }
    }

    /// <summary>
    /// Leaves external_id and url null and height and id at zero until their setters run.
    /// </summary>
    public IndonetworkUserImages()
    {
    }
  }
}
