/*
 * Decides whether a content item may be used under a subscribed product, returning a result with a
 * validity flag and a message. The constructor captures the product, the content and the content
 * id, and ValidateAsync runs its checks against that captured state.
 */
using ObroZa.Client.Core.Services.Contracts.Validation;
using ObroZa.Shared.Dtos;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ObroZa.Client.Core.Services
{
    public class ContentValidation : IValidation
    {
        private EvtaBexDto _subscribedProduct;
        private RioContentDto _subscribedContent;
        private int _contentId;

        public ContentValidation(EvtaBexDto subscribedProduct, RioContentDto subscribedContent, int contentId)
        {
            _subscribedProduct = subscribedProduct;
            _subscribedContent = subscribedContent;
            _contentId = contentId;
        }

        /// <summary>
        /// Checks run in a fixed order: product expiry, then content, then serial key. The first
        /// failing check returns its own message. Only when all pass is the result valid with
        /// "passed".
        /// </summary>
        public async Task<ValidationResultDto> ValidateAsync()
        {

            if (IsProductInValid())
            {
                return new ValidationResultDto
                {
                    IsValid = false,
                    Message = "محصول شما منقضی شده"

                };
            }

            if (!IsContentValid())
            {
                return new ValidationResultDto
                {
                    IsValid = false,
                    Message = "محتوا منقضی شده"

                };
            }

            if (!IsSerialKeyValid())
            {
                return new ValidationResultDto
                {
                    IsValid = false,
                    Message = "محتوا به سریال کی اختصاص داده شده که در دسترس نمی باشد"
                };
            }

            return new ValidationResultDto
            {
                IsValid = true,
                Message = "passed"
            };
        }

        private bool IsProductInValid()
        {
            var productExpiryDate = _subscribedProduct.ValidTo;
            var nowDate = DateTimeOffset.Now;
            // A product with no expiry date never counts as expired.
            if (productExpiryDate == null)
            {
                return false;
            }

            // Expired means the expiry lies strictly before the current local time, so an expiry
            // equal to now still passes.
            return productExpiryDate < nowDate;
        }

        private bool IsContentValid()
        {
            return true;
        }

        private bool IsSerialKeyValid()
        {
            // Only restricted products limit content by id. For any other status, every content id
            // passes.
            if (_subscribedProduct.SerialKeyAccessStatus == Shared.Enums.RioSerialKeyAccessStatus.Restricted)
            {
                // For example, a restricted product with items {3, 7} accepts content id 7 and
                // rejects 5.
                if (!_subscribedProduct.SerialKeyItems.Contains(_contentId))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
