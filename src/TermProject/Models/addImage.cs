using System.Web;
using CloudinaryDotNet;
using CloudinaryDotNet.Actions;

namespace termProject.Models
{
    // Class to add new image of the destination
    public class addImage
    {
        /*
         * This method will set up modifications for the image and
         * return the url of the image (as a string)
         */
        public string saveImage(HttpPostedFileBase file)
        {
            Account acc = new Account("YOUR_CLOUD_NAME", "YOUR_API_KEY", "YOUR_API_SECRET");
            Cloudinary cloudinary = new Cloudinary(acc);
            // Rewind the stream so the whole file is uploaded even if it was read earlier in the
            // request.
            file.InputStream.Seek(0, System.IO.SeekOrigin.Begin);
            var uploadParams = new ImageUploadParams()
            {
                File = new FileDescription(file.FileName, file.InputStream)
            };
            var imgUploadResult = cloudinary.Upload(uploadParams);

            // The address is assembled from the upload result's PublicId and Format rather than
            // taken from the result, so that the q_100 segment requests the image at full quality.
            string imgURL = "https://res-1.cloudinary.com/YOUR_CLOUD_NAME/image/upload/q_100/v1434569260/" + imgUploadResult.PublicId + "." + imgUploadResult.Format;
            return imgURL;
        }
    }
}
