-- Rows of the catalogues the screens need first: the provinces (administrative codes; dm_tinhService
-- orders and looks them up by ma_hc, the staff records and declaration grids by Ma and MaTinh)
-- and the country Việt Nam, which the Excel import looks up by name.
-- Districts, communes, hospitals and the other catalogues arrive through the *.xdb catalogue files (FrmCauHinh1.UpdateDB).
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('01', '01', '01', '01', 'Thành phố Hà Nội', 'Thành phố Hà Nội');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('02', '02', '02', '02', 'Tỉnh Hà Giang', 'Tỉnh Hà Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('04', '04', '04', '04', 'Tỉnh Cao Bằng', 'Tỉnh Cao Bằng');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('06', '06', '06', '06', 'Tỉnh Bắc Kạn', 'Tỉnh Bắc Kạn');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('08', '08', '08', '08', 'Tỉnh Tuyên Quang', 'Tỉnh Tuyên Quang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('10', '10', '10', '10', 'Tỉnh Lào Cai', 'Tỉnh Lào Cai');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('11', '11', '11', '11', 'Tỉnh Điện Biên', 'Tỉnh Điện Biên');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('12', '12', '12', '12', 'Tỉnh Lai Châu', 'Tỉnh Lai Châu');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('14', '14', '14', '14', 'Tỉnh Sơn La', 'Tỉnh Sơn La');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('15', '15', '15', '15', 'Tỉnh Yên Bái', 'Tỉnh Yên Bái');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('17', '17', '17', '17', 'Tỉnh Hoà Bình', 'Tỉnh Hoà Bình');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('19', '19', '19', '19', 'Tỉnh Thái Nguyên', 'Tỉnh Thái Nguyên');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('20', '20', '20', '20', 'Tỉnh Lạng Sơn', 'Tỉnh Lạng Sơn');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('22', '22', '22', '22', 'Tỉnh Quảng Ninh', 'Tỉnh Quảng Ninh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('24', '24', '24', '24', 'Tỉnh Bắc Giang', 'Tỉnh Bắc Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('25', '25', '25', '25', 'Tỉnh Phú Thọ', 'Tỉnh Phú Thọ');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('26', '26', '26', '26', 'Tỉnh Vĩnh Phúc', 'Tỉnh Vĩnh Phúc');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('27', '27', '27', '27', 'Tỉnh Bắc Ninh', 'Tỉnh Bắc Ninh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('30', '30', '30', '30', 'Tỉnh Hải Dương', 'Tỉnh Hải Dương');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('31', '31', '31', '31', 'Thành phố Hải Phòng', 'Thành phố Hải Phòng');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('33', '33', '33', '33', 'Tỉnh Hưng Yên', 'Tỉnh Hưng Yên');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('34', '34', '34', '34', 'Tỉnh Thái Bình', 'Tỉnh Thái Bình');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('35', '35', '35', '35', 'Tỉnh Hà Nam', 'Tỉnh Hà Nam');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('36', '36', '36', '36', 'Tỉnh Nam Định', 'Tỉnh Nam Định');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('37', '37', '37', '37', 'Tỉnh Ninh Bình', 'Tỉnh Ninh Bình');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('38', '38', '38', '38', 'Tỉnh Thanh Hóa', 'Tỉnh Thanh Hóa');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('40', '40', '40', '40', 'Tỉnh Nghệ An', 'Tỉnh Nghệ An');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('42', '42', '42', '42', 'Tỉnh Hà Tĩnh', 'Tỉnh Hà Tĩnh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('44', '44', '44', '44', 'Tỉnh Quảng Bình', 'Tỉnh Quảng Bình');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('45', '45', '45', '45', 'Tỉnh Quảng Trị', 'Tỉnh Quảng Trị');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('46', '46', '46', '46', 'Tỉnh Thừa Thiên Huế', 'Tỉnh Thừa Thiên Huế');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('48', '48', '48', '48', 'Thành phố Đà Nẵng', 'Thành phố Đà Nẵng');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('49', '49', '49', '49', 'Tỉnh Quảng Nam', 'Tỉnh Quảng Nam');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('51', '51', '51', '51', 'Tỉnh Quảng Ngãi', 'Tỉnh Quảng Ngãi');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('52', '52', '52', '52', 'Tỉnh Bình Định', 'Tỉnh Bình Định');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('54', '54', '54', '54', 'Tỉnh Phú Yên', 'Tỉnh Phú Yên');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('56', '56', '56', '56', 'Tỉnh Khánh Hòa', 'Tỉnh Khánh Hòa');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('58', '58', '58', '58', 'Tỉnh Ninh Thuận', 'Tỉnh Ninh Thuận');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('60', '60', '60', '60', 'Tỉnh Bình Thuận', 'Tỉnh Bình Thuận');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('62', '62', '62', '62', 'Tỉnh Kon Tum', 'Tỉnh Kon Tum');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('64', '64', '64', '64', 'Tỉnh Gia Lai', 'Tỉnh Gia Lai');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('66', '66', '66', '66', 'Tỉnh Đắk Lắk', 'Tỉnh Đắk Lắk');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('67', '67', '67', '67', 'Tỉnh Đắk Nông', 'Tỉnh Đắk Nông');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('68', '68', '68', '68', 'Tỉnh Lâm Đồng', 'Tỉnh Lâm Đồng');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('70', '70', '70', '70', 'Tỉnh Bình Phước', 'Tỉnh Bình Phước');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('72', '72', '72', '72', 'Tỉnh Tây Ninh', 'Tỉnh Tây Ninh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('74', '74', '74', '74', 'Tỉnh Bình Dương', 'Tỉnh Bình Dương');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('75', '75', '75', '75', 'Tỉnh Đồng Nai', 'Tỉnh Đồng Nai');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('77', '77', '77', '77', 'Tỉnh Bà Rịa - Vũng Tàu', 'Tỉnh Bà Rịa - Vũng Tàu');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('79', '79', '79', '79', 'Thành phố Hồ Chí Minh', 'Thành phố Hồ Chí Minh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('80', '80', '80', '80', 'Tỉnh Long An', 'Tỉnh Long An');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('82', '82', '82', '82', 'Tỉnh Tiền Giang', 'Tỉnh Tiền Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('83', '83', '83', '83', 'Tỉnh Bến Tre', 'Tỉnh Bến Tre');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('84', '84', '84', '84', 'Tỉnh Trà Vinh', 'Tỉnh Trà Vinh');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('86', '86', '86', '86', 'Tỉnh Vĩnh Long', 'Tỉnh Vĩnh Long');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('87', '87', '87', '87', 'Tỉnh Đồng Tháp', 'Tỉnh Đồng Tháp');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('89', '89', '89', '89', 'Tỉnh An Giang', 'Tỉnh An Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('91', '91', '91', '91', 'Tỉnh Kiên Giang', 'Tỉnh Kiên Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('92', '92', '92', '92', 'Thành phố Cần Thơ', 'Thành phố Cần Thơ');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('93', '93', '93', '93', 'Tỉnh Hậu Giang', 'Tỉnh Hậu Giang');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('94', '94', '94', '94', 'Tỉnh Sóc Trăng', 'Tỉnh Sóc Trăng');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('95', '95', '95', '95', 'Tỉnh Bạc Liêu', 'Tỉnh Bạc Liêu');
insert into dm_tinh (ma_tinh, ma_hc, Ma, MaTinh, ten_tinh, mo_ta) values ('96', '96', '96', '96', 'Tỉnh Cà Mau', 'Tỉnh Cà Mau');
insert into dm_quocgia (ma_quoc_gia, ten_quoc_gia) values ('VN', 'Việt Nam');
-- The dossier catalogue (hoso): the forms each procedure's dossier list offers on a period's first opening.
-- LoaiVanBan is the value the list looks its rows up by (the 500-504 and 959 lists by their procedure, MainResource.txt500
-- ..txt9593; the 600, 630, 3968 and HSG lists by the prefix of the period type, kykekhai.Loai); BangDuLieu is the form key
-- the screen's tab switch handles (MainResource values, lower case: the lists pass it on lower-cased). A companion row
-- (TK01-TS kèm theo D03/D05) follows its form, which the 600 list ticks with it. Procedure 166 has no rows: its screen's
-- form key is one of the obfuscator's hidden strings.
insert into hoso (LoaiVanBan, ThuTu, STT, Ten, Ten2, BangDuLieu, LoaiHienThi, SoLuong, TrangThaiChon, Isdelete) values
('6001', '01', '1', 'Báo cáo tình hình sử dụng lao động và danh sách người lao động tham gia BHXH, BHYT, BHTN, BHTNLĐ-BNN (Mẫu D02-TS)', null, 'tokhai_d02ts_tk01595', 1, '', 0, 0),
('6001', '02', '2', 'Mẫu D02-TS kèm theo TK01-TS', null, 'tokhai_tk01ts_d02595', 1, '', 0, 0),
('6001', '03', '3', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK01-TS)', null, 'tokhai_tk01ts595', 1, '', 0, 0),
('6001', '04', '4', 'Danh sách người chỉ tham gia BHYT (Mẫu D03-TS)', null, 'tokhai_d03ts595', 1, '', 0, 0),
('6001', '05', '5', 'Mẫu D03-TS kèm theo TK01-TS', null, 'tokhai_tk01ts_d03595', 1, '', 0, 0),
('6001', '06', '6', 'Danh sách người tham gia BHXH tự nguyện (Mẫu D05-TS)', null, 'tokhai_d05ts595', 1, '', 0, 0),
('6001', '07', '7', 'Mẫu D05-TS kèm theo TK01-TS', null, 'tokhai_tk01ts_d05595', 1, '', 0, 0),
('6001', '08', '8', 'Bảng kê thông tin (Mẫu D01-TS)', null, 'tokhai_bangke595', 1, '', 0, 0),
('6001', '09', '9', 'Tờ khai đơn vị tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK3-TS)', null, 'tokhai_tk03ts595', 1, '', 0, 0),
('6001', '10', '10', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('6301', '01', '1', 'Danh sách đề nghị thanh toán chế độ ốm đau, thai sản, dưỡng sức phục hồi sức khỏe (C70a-HD)', null, 'c70a-636', 1, '', 1, 0),
('6301', '02', '2', 'Giấy ra viện, chứng từ khám chữa bệnh (BV01-636)', null, 'bv01-636', 1, '', 0, 0),
('6301', '03', '3', 'Sổ theo dõi điều trị dài ngày (GCN2-636)', null, 'gcn2-636', 1, '', 0, 0),
('6301', '04', '4', 'Giấy chứng sinh (GCS)', null, 'gcs-636', 1, '', 0, 0),
('6301', '05', '5', 'Thông báo kết quả giám định y khoa (GDYK)', null, 'gdyk-636', 1, '', 0, 0),
('6301', '06', '6', 'Giấy xác nhận điều trị (XNDT)', null, 'xndt-636', 1, '', 0, 0),
('6301', '07', '7', 'Tóm tắt bệnh án (TTBA)', null, 'gttba-636', 1, '', 0, 0),
('6301', '08', '8', 'Giấy khai sinh, trích lục khai sinh (GKSTL)', null, 'gkstl-636', 1, '', 0, 0),
('6301', '09', '9', 'Giấy khai tử, trích lục khai tử (GKTTL)', null, 'gkttl-636', 1, '', 0, 0),
('6301', '10', '10', 'Giấy chứng nhận nuôi con nuôi (NNC)', null, 'nnc-636', 1, '', 0, 0),
('6301', '11', '11', 'Thỏa thuận mang thai hộ (TTMTH)', null, 'ttmth-636', 1, '', 0, 0),
('6301', '12', '12', 'Mẫu TDGDT', null, 'tdgdt-636', 1, '', 0, 0),
('39681', '01', '1', 'Mẫu M05A-HSB', null, 'txtm05ahsb', 1, '', 0, 0),
('39681', '02', '2', 'Danh sách đề nghị', null, 'txtdnhdkcb', 1, '', 0, 0),
('39681', '03', '3', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('500', '01', '1', 'Danh sách lao động tham gia BHXH, BHYT, BHTN, BHTNLĐ-BNN (Mẫu D02-TS)', null, 'txtd02ts959', 1, '', 0, 0),
('500', '02', '2', 'Mẫu D02-TS (TK01-TS)', null, 'txtd02ts959moi', 1, '', 0, 0),
('500', '03', '3', 'Tờ khai TK01-TS kèm theo D02-TS', null, 'txttk01ts959moi', 1, '', 0, 0),
('500', '04', '4', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'txttk01ts959', 1, '', 0, 0),
('500', '05', '5', 'Danh sách người tham gia BHXH tự nguyện (Mẫu D05-TS)', null, 'txtd05ts959', 1, '', 0, 0),
('500', '06', '6', 'Bảng kê hồ sơ', null, 'txtbangke959', 1, '', 0, 0),
('500', '07', '7', 'Bảng kê thông tin (Mẫu D01b-TS)', null, 'txtd01bts', 1, '', 0, 0),
('500', '08', '8', 'Tờ khai đơn vị tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK3-TS)', null, 'txttk03ts959', 1, '', 0, 0),
('500', '09', '9', 'Biên bản trả thẻ BHYT', null, 'txttrathebhyt', 1, '', 0, 0),
('500', '10', '10', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('501', '01', '1', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'txttk01ts959', 1, '', 0, 0),
('501', '02', '2', 'Mẫu DK04', null, 'txtdk04ts959', 1, '', 0, 0),
('501', '03', '3', 'Mẫu DK05', null, 'txtdk05ts959', 1, '', 0, 0),
('501', '04', '4', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('502', '01', '1', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'txttk01ts959', 1, '', 0, 0),
('502', '02', '2', 'Danh sách người tham gia BHXH tự nguyện (Mẫu D05-TS)', null, 'txtd05ts959', 1, '', 0, 0),
('502', '03', '3', 'Bảng kê thông tin (Mẫu D01b-TS)', null, 'txtd01bts', 1, '', 0, 0),
('502', '04', '4', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('503', '01', '1', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'txttk01ts959', 1, '', 0, 0),
('503', '02', '2', 'Bảng kê hồ sơ', null, 'txtbangke959', 1, '', 0, 0),
('503', '03', '3', 'Bảng kê thông tin (Mẫu D01b-TS)', null, 'txtd01bts', 1, '', 0, 0),
('503', '04', '4', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('504', '01', '1', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'txttk01ts959', 1, '', 0, 0),
('504', '02', '2', 'Bảng kê hồ sơ', null, 'txtbangke959', 1, '', 0, 0),
('504', '03', '3', 'Bảng kê thông tin (Mẫu D01b-TS)', null, 'txtd01bts', 1, '', 0, 0),
('504', '04', '4', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('9591', '01', '1', 'Danh sách đề nghị giải quyết hưởng chế độ ốm đau, thai sản, DSPHSK (Mẫu C70a-HD)', null, 'txtc70ahd959', 1, '', 0, 0),
('9591', '02', '2', 'Mẫu C70a-HD phần 2', null, 'txtc70ahd9592', 1, '', 0, 0),
('9591', '03', '3', 'Mẫu C70b-HD phần A mục 1', null, 'txtc70bhdpa1959', 1, '', 0, 0),
('9591', '04', '4', 'Mẫu C70b-HD phần A mục 2', null, 'txtc70bhdpa2959', 1, '', 0, 0),
('9591', '05', '5', 'Mẫu C70b-HD phần B mục 1', null, 'txtc70bhdpb1959', 1, '', 0, 0),
('9591', '06', '6', 'Mẫu C70b-HD phần B mục 2', null, 'txtc70bhdpb2959', 1, '', 0, 0),
('9591', '07', '7', 'Mẫu C70b-HD phần C', null, 'txtc70bhdpc959', 1, '', 0, 0),
('9591', '08', '8', 'Mẫu C70b-HD phần E', null, 'txtc70bhdpe959', 1, '', 0, 0),
('9591', '09', '9', 'Mẫu C65-HD', null, 'txtc65hd959', 1, '', 0, 0),
('9591', '10', '10', 'Bảng kê thông tin (Mẫu D01-TS)', null, 'txtd01ts959', 1, '', 0, 0),
('9591', '11', '11', 'Phiếu giao nhận hồ sơ 601', null, 'txtpgn601', 1, '', 0, 0),
('9591', '12', '12', 'Thông báo TB 3950321', null, 'txttb3950321959', 1, '', 0, 0),
('9592', '01', '1', 'Bảng kê thông tin (Mẫu D01-TS)', null, 'txtd01ts959', 1, '', 0, 0),
('9592', '02', '2', 'Thông báo TB 3950321', null, 'txtpgn959', 1, '', 0, 0),
('9592', '03', '3', 'Phiếu giao nhận hồ sơ 301', null, 'txtpgn959_301', 1, '', 0, 0),
('9592', '04', '4', 'Phiếu giao nhận hồ sơ 301 (mẫu ngày 22/02/2016)', null, 'txtpgn959_301_22022016', 1, '', 0, 0),
('9592', '05', '5', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0),
('9593', '01', '1', 'Phiếu giao nhận hồ sơ 606', null, 'txtpgn606', 1, '', 0, 0),
('9593', '02', '2', 'Mẫu 12-HSB', null, 'txt12hsb959', 1, '', 0, 0),
('9593', '03', '3', 'Mẫu 13-HSB', null, 'txt13hsb959', 1, '', 0, 0),
('9593', '04', '4', 'Mẫu 14-HSB', null, 'txt14hsb959', 1, '', 0, 0),
('959207', '01', '1', 'Tờ khai tham gia, điều chỉnh thông tin BHXH, BHYT (Mẫu TK1-TS)', null, 'hsg_tk1_ts', 1, '', 0, 0),
('959207', '02', '2', 'Biên bản (Mẫu 01-BB)', null, 'hsg_01_bb', 1, '', 0, 0),
('959207', '03', '3', 'Danh sách người lao động (Mẫu 01A-DSNS)', null, 'hsg_01a_dsns', 1, '', 0, 0),
('959207', '04', '4', 'Danh sách (Mẫu 02-DS)', null, 'hsg_02_ds', 1, '', 0, 0),
('959207', '05', '5', 'Mẫu 02A', null, 'hsg_02a', 1, '', 0, 0),
('959207', '06', '6', 'Mẫu 09A-HSB', null, 'hsg_09a_hsb', 1, '', 0, 0),
('959207', '07', '7', 'Mẫu 16-HSB', null, 'hsg_16_hsb', 1, '', 0, 0),
('959207', '08', '8', 'Phiếu giao nhận hồ sơ', null, 'hsg_pgn', 1, '', 1, 0),
('959207', '09', '9', 'Giấy tờ đính kèm', 'Giấy tờ đính kèm', 'txths_attachfile', 1, '', 0, 0);
